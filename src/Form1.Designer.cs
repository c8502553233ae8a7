namespace WestBengalDistrictWiseVaccineFinder
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.dropDownDistrict = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dropDownDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.DropDownMinutes = new System.Windows.Forms.ComboBox();
            this.txtResponse = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.txtAvailable = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dropDownAge = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(303, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "CoWIN vaccine finder for West Bengal";
            // 
            // dropDownDistrict
            // 
            this.dropDownDistrict.FormattingEnabled = true;
            this.dropDownDistrict.Items.AddRange(new object[] {
            "Alipurduar District",
            "Bankura",
            "Basirhat HD (North 24 Parganas)",
            "Birbhum",
            "Bishnupur HD (Bankura)",
            "COOCHBEHAR",
            "Dakshin Dinajpur",
            "Darjeeling",
            "Diamond Harbor HD (S 24 Parganas)",
            "East Bardhaman",
            "Hoogly",
            "Howrah",
            "Jalpaiguri",
            "Jhargram",
            "Kalimpong",
            "Kolkata",
            "Malda",
            "Murshidabad",
            "Nadia",
            "Nandigram HD (East Medinipore)",
            "North 24 Parganas",
            "Paschim Medinipore",
            "Purba Medinipore",
            "Purulia",
            "Rampurhat HD (Birbhum)",
            "South 24 Parganas",
            "Uttar Dinajpur",
            "West Bardhaman"});
            this.dropDownDistrict.Location = new System.Drawing.Point(179, 45);
            this.dropDownDistrict.Name = "dropDownDistrict";
            this.dropDownDistrict.Size = new System.Drawing.Size(246, 21);
            this.dropDownDistrict.TabIndex = 1;
            this.dropDownDistrict.Text = "COOCHBEHAR";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(78, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "District";
            // 
            // dropDownDate
            // 
            this.dropDownDate.Location = new System.Drawing.Point(179, 96);
            this.dropDownDate.Name = "dropDownDate";
            this.dropDownDate.Size = new System.Drawing.Size(246, 20);
            this.dropDownDate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(81, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Start Date";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(78, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Refresh after every";
            // 
            // DropDownMinutes
            // 
            this.DropDownMinutes.FormattingEnabled = true;
            this.DropDownMinutes.Items.AddRange(new object[] {
            "30 seconds",
            "1 minute",
            "5 minutes",
            "10 minutes",
            "15 minutes"});
            this.DropDownMinutes.Location = new System.Drawing.Point(181, 155);
            this.DropDownMinutes.Name = "DropDownMinutes";
            this.DropDownMinutes.Size = new System.Drawing.Size(246, 21);
            this.DropDownMinutes.TabIndex = 6;
            this.DropDownMinutes.Text = "5 minutes";
            // 
            // txtResponse
            // 
            this.txtResponse.Location = new System.Drawing.Point(13, 269);
            this.txtResponse.Multiline = true;
            this.txtResponse.Name = "txtResponse";
            this.txtResponse.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResponse.Size = new System.Drawing.Size(449, 363);
            this.txtResponse.TabIndex = 7;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(593, 45);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(131, 36);
            this.btnStart.TabIndex = 8;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_ClickAsync);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(593, 96);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(131, 36);
            this.btnStop.TabIndex = 9;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_TickAsync);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(130, 244);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "7 days data for all centers";
            // 
            // txtAvailable
            // 
            this.txtAvailable.ForeColor = System.Drawing.Color.Green;
            this.txtAvailable.Location = new System.Drawing.Point(476, 269);
            this.txtAvailable.Multiline = true;
            this.txtAvailable.Name = "txtAvailable";
            this.txtAvailable.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtAvailable.Size = new System.Drawing.Size(449, 363);
            this.txtAvailable.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(599, 244);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(184, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Centers where vaccines are available";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(81, 200);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Age";
            // 
            // dropDownAge
            // 
            this.dropDownAge.FormattingEnabled = true;
            this.dropDownAge.Items.AddRange(new object[] {
            "18",
            "45",
            "All"});
            this.dropDownAge.Location = new System.Drawing.Point(181, 200);
            this.dropDownAge.Name = "dropDownAge";
            this.dropDownAge.Size = new System.Drawing.Size(246, 21);
            this.dropDownAge.TabIndex = 14;
            this.dropDownAge.Text = "All";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 666);
            this.Controls.Add(this.dropDownAge);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtAvailable);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtResponse);
            this.Controls.Add(this.DropDownMinutes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dropDownDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dropDownDistrict);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox dropDownDistrict;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dropDownDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox DropDownMinutes;
        private System.Windows.Forms.TextBox txtResponse;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAvailable;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox dropDownAge;
    }
}
