namespace TORMENEX
{
    partial class UserControlRunSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxMWDTiein = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxEW = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxNS = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxAZ = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMDepth = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxINC = new System.Windows.Forms.TextBox();
            this.textBoxTVD = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxCapacitanceOffset71 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxSpinnerOffset71 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxPressureOffset71 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxRTDOffset71 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxCCLOffset71 = new System.Windows.Forms.TextBox();
            this.groupBoxMWDWPR = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxSurfaceRes = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxSurfaceTemp = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxMWDGamma = new System.Windows.Forms.GroupBox();
            this.buttonKCIList = new System.Windows.Forms.Button();
            this.buttonMudDensityList = new System.Windows.Forms.Button();
            this.labelMudDensityUnit = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.buttonCalculate = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.textBoxKCICorrection = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxKCIConcentration = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBoxMudCorrection = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxCollarCorrection = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textBoxMudDensity = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxCollarOD = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxCollarID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxPressureBarrel = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxGammaCoefficient = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBoxVELLABEX71 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxTemperatureOffset71 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxGammaOffset71 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBoxGT = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBoxDIP = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxBT = new System.Windows.Forms.TextBox();
            this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxHoleSize = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxCollarSize = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBoxSurveyQA = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.groupBoxMWDOffset = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBoxTemperatureOffset = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxResistivityOffset = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxSurveyOffset = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxGammaOffset = new System.Windows.Forms.TextBox();
            this.groupBoxMWDTiein.SuspendLayout();
            this.groupBoxMWDWPR.SuspendLayout();
            this.groupBoxMWDGamma.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxVELLABEX71.SuspendLayout();
            this.groupBoxGeneral.SuspendLayout();
            this.groupBoxSurveyQA.SuspendLayout();
            this.groupBoxMWDOffset.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMWDTiein
            // 
            this.groupBoxMWDTiein.Controls.Add(this.label3);
            this.groupBoxMWDTiein.Controls.Add(this.textBoxEW);
            this.groupBoxMWDTiein.Controls.Add(this.label1);
            this.groupBoxMWDTiein.Controls.Add(this.textBoxNS);
            this.groupBoxMWDTiein.Controls.Add(this.label2);
            this.groupBoxMWDTiein.Controls.Add(this.textBoxAZ);
            this.groupBoxMWDTiein.Controls.Add(this.label4);
            this.groupBoxMWDTiein.Controls.Add(this.textBoxMDepth);
            this.groupBoxMWDTiein.Controls.Add(this.label10);
            this.groupBoxMWDTiein.Controls.Add(this.label11);
            this.groupBoxMWDTiein.Controls.Add(this.textBoxINC);
            this.groupBoxMWDTiein.Controls.Add(this.textBoxTVD);
            this.groupBoxMWDTiein.Location = new System.Drawing.Point(329, 47);
            this.groupBoxMWDTiein.Name = "groupBoxMWDTiein";
            this.groupBoxMWDTiein.Size = new System.Drawing.Size(307, 183);
            this.groupBoxMWDTiein.TabIndex = 49;
            this.groupBoxMWDTiein.TabStop = false;
            this.groupBoxMWDTiein.Text = "Survey Tie-in";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 46;
            this.label3.Text = "E/W:";
            // 
            // textBoxEW
            // 
            this.textBoxEW.Location = new System.Drawing.Point(177, 154);
            this.textBoxEW.Name = "textBoxEW";
            this.textBoxEW.Size = new System.Drawing.Size(69, 20);
            this.textBoxEW.TabIndex = 47;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "N/S:";
            // 
            // textBoxNS
            // 
            this.textBoxNS.Location = new System.Drawing.Point(177, 127);
            this.textBoxNS.Name = "textBoxNS";
            this.textBoxNS.Size = new System.Drawing.Size(69, 20);
            this.textBoxNS.TabIndex = 45;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = "AZ:";
            // 
            // textBoxAZ
            // 
            this.textBoxAZ.Location = new System.Drawing.Point(177, 100);
            this.textBoxAZ.Name = "textBoxAZ";
            this.textBoxAZ.Size = new System.Drawing.Size(69, 20);
            this.textBoxAZ.TabIndex = 43;
            this.textBoxAZ.TextChanged += new System.EventHandler(this.textBoxAZ_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(37, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "MDepth:";
            // 
            // textBoxMDepth
            // 
            this.textBoxMDepth.Location = new System.Drawing.Point(177, 22);
            this.textBoxMDepth.Name = "textBoxMDepth";
            this.textBoxMDepth.Size = new System.Drawing.Size(69, 20);
            this.textBoxMDepth.TabIndex = 33;
            this.textBoxMDepth.TextChanged += new System.EventHandler(this.textBoxMDepth_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(37, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "TVD:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(37, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 13);
            this.label11.TabIndex = 40;
            this.label11.Text = "INC:";
            // 
            // textBoxINC
            // 
            this.textBoxINC.Location = new System.Drawing.Point(177, 74);
            this.textBoxINC.Name = "textBoxINC";
            this.textBoxINC.Size = new System.Drawing.Size(69, 20);
            this.textBoxINC.TabIndex = 41;
            this.textBoxINC.TextChanged += new System.EventHandler(this.textBoxINC_TextChanged);
            // 
            // textBoxTVD
            // 
            this.textBoxTVD.Location = new System.Drawing.Point(177, 48);
            this.textBoxTVD.Name = "textBoxTVD";
            this.textBoxTVD.Size = new System.Drawing.Size(69, 20);
            this.textBoxTVD.TabIndex = 23;
            this.textBoxTVD.TextChanged += new System.EventHandler(this.textBoxTVD_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(37, 154);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(101, 13);
            this.label30.TabIndex = 51;
            this.label30.Text = "Capacitance Offset:";
            // 
            // textBoxCapacitanceOffset71
            // 
            this.textBoxCapacitanceOffset71.Location = new System.Drawing.Point(177, 151);
            this.textBoxCapacitanceOffset71.Name = "textBoxCapacitanceOffset71";
            this.textBoxCapacitanceOffset71.Size = new System.Drawing.Size(69, 20);
            this.textBoxCapacitanceOffset71.TabIndex = 52;
            this.textBoxCapacitanceOffset71.TextChanged += new System.EventHandler(this.textBoxCapacitanceOffset71_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(37, 182);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(77, 13);
            this.label29.TabIndex = 49;
            this.label29.Text = "Spinner Offset:";
            // 
            // textBoxSpinnerOffset71
            // 
            this.textBoxSpinnerOffset71.Location = new System.Drawing.Point(177, 178);
            this.textBoxSpinnerOffset71.Name = "textBoxSpinnerOffset71";
            this.textBoxSpinnerOffset71.Size = new System.Drawing.Size(69, 20);
            this.textBoxSpinnerOffset71.TabIndex = 50;
            this.textBoxSpinnerOffset71.TextChanged += new System.EventHandler(this.textBoxSpinnerOffset71_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(37, 73);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(82, 13);
            this.label28.TabIndex = 47;
            this.label28.Text = "Pressure Offset:";
            // 
            // textBoxPressureOffset71
            // 
            this.textBoxPressureOffset71.Location = new System.Drawing.Point(177, 70);
            this.textBoxPressureOffset71.Name = "textBoxPressureOffset71";
            this.textBoxPressureOffset71.Size = new System.Drawing.Size(69, 20);
            this.textBoxPressureOffset71.TabIndex = 48;
            this.textBoxPressureOffset71.TextChanged += new System.EventHandler(this.textBoxPressureOffset71_TextChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(37, 127);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 13);
            this.label26.TabIndex = 45;
            this.label26.Text = "RTD Offset:";
            // 
            // textBoxRTDOffset71
            // 
            this.textBoxRTDOffset71.Location = new System.Drawing.Point(177, 124);
            this.textBoxRTDOffset71.Name = "textBoxRTDOffset71";
            this.textBoxRTDOffset71.Size = new System.Drawing.Size(69, 20);
            this.textBoxRTDOffset71.TabIndex = 46;
            this.textBoxRTDOffset71.TextChanged += new System.EventHandler(this.textBoxRTDOffset71_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(37, 100);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(61, 13);
            this.label21.TabIndex = 43;
            this.label21.Text = "CCL Offset:";
            // 
            // textBoxCCLOffset71
            // 
            this.textBoxCCLOffset71.Location = new System.Drawing.Point(177, 97);
            this.textBoxCCLOffset71.Name = "textBoxCCLOffset71";
            this.textBoxCCLOffset71.Size = new System.Drawing.Size(69, 20);
            this.textBoxCCLOffset71.TabIndex = 44;
            this.textBoxCCLOffset71.TextChanged += new System.EventHandler(this.textBoxCCLOffset71_TextChanged);
            // 
            // groupBoxMWDWPR
            // 
            this.groupBoxMWDWPR.Controls.Add(this.label27);
            this.groupBoxMWDWPR.Controls.Add(this.textBoxSurfaceRes);
            this.groupBoxMWDWPR.Controls.Add(this.label20);
            this.groupBoxMWDWPR.Controls.Add(this.label24);
            this.groupBoxMWDWPR.Controls.Add(this.textBoxSurfaceTemp);
            this.groupBoxMWDWPR.Controls.Add(this.label6);
            this.groupBoxMWDWPR.Location = new System.Drawing.Point(21, 473);
            this.groupBoxMWDWPR.Name = "groupBoxMWDWPR";
            this.groupBoxMWDWPR.Size = new System.Drawing.Size(283, 81);
            this.groupBoxMWDWPR.TabIndex = 46;
            this.groupBoxMWDWPR.TabStop = false;
            this.groupBoxMWDWPR.Text = "WPR Caculation";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(227, 29);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(38, 13);
            this.label27.TabIndex = 48;
            this.label27.Text = "ohm-m";
            // 
            // textBoxSurfaceRes
            // 
            this.textBoxSurfaceRes.Location = new System.Drawing.Point(151, 24);
            this.textBoxSurfaceRes.Name = "textBoxSurfaceRes";
            this.textBoxSurfaceRes.Size = new System.Drawing.Size(69, 20);
            this.textBoxSurfaceRes.TabIndex = 47;
            this.textBoxSurfaceRes.TextChanged += new System.EventHandler(this.textBoxSurfaceRes_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(227, 53);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 13);
            this.label20.TabIndex = 42;
            this.label20.Text = "degC";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(24, 53);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(104, 13);
            this.label24.TabIndex = 40;
            this.label24.Text = "Surface Mud Temp.:";
            // 
            // textBoxSurfaceTemp
            // 
            this.textBoxSurfaceTemp.Location = new System.Drawing.Point(151, 50);
            this.textBoxSurfaceTemp.Name = "textBoxSurfaceTemp";
            this.textBoxSurfaceTemp.Size = new System.Drawing.Size(69, 20);
            this.textBoxSurfaceTemp.TabIndex = 41;
            this.textBoxSurfaceTemp.TextChanged += new System.EventHandler(this.textBoxSurfaceTemp_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "Surface Mud Resistivity:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(546, 531);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 48;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(450, 531);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 23);
            this.buttonOK.TabIndex = 47;
            this.buttonOK.Text = "Save";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBoxMWDGamma
            // 
            this.groupBoxMWDGamma.Controls.Add(this.buttonKCIList);
            this.groupBoxMWDGamma.Controls.Add(this.buttonMudDensityList);
            this.groupBoxMWDGamma.Controls.Add(this.labelMudDensityUnit);
            this.groupBoxMWDGamma.Controls.Add(this.label33);
            this.groupBoxMWDGamma.Controls.Add(this.buttonCalculate);
            this.groupBoxMWDGamma.Controls.Add(this.label32);
            this.groupBoxMWDGamma.Controls.Add(this.textBoxKCICorrection);
            this.groupBoxMWDGamma.Controls.Add(this.label31);
            this.groupBoxMWDGamma.Controls.Add(this.textBoxKCIConcentration);
            this.groupBoxMWDGamma.Controls.Add(this.label36);
            this.groupBoxMWDGamma.Controls.Add(this.textBoxMudCorrection);
            this.groupBoxMWDGamma.Controls.Add(this.label35);
            this.groupBoxMWDGamma.Controls.Add(this.textBoxCollarCorrection);
            this.groupBoxMWDGamma.Controls.Add(this.label34);
            this.groupBoxMWDGamma.Controls.Add(this.textBoxMudDensity);
            this.groupBoxMWDGamma.Controls.Add(this.label23);
            this.groupBoxMWDGamma.Controls.Add(this.label25);
            this.groupBoxMWDGamma.Controls.Add(this.textBoxCollarOD);
            this.groupBoxMWDGamma.Controls.Add(this.label18);
            this.groupBoxMWDGamma.Controls.Add(this.label22);
            this.groupBoxMWDGamma.Controls.Add(this.textBoxCollarID);
            this.groupBoxMWDGamma.Controls.Add(this.label14);
            this.groupBoxMWDGamma.Controls.Add(this.label17);
            this.groupBoxMWDGamma.Controls.Add(this.textBoxPressureBarrel);
            this.groupBoxMWDGamma.Controls.Add(this.label5);
            this.groupBoxMWDGamma.Controls.Add(this.textBoxGammaCoefficient);
            this.groupBoxMWDGamma.Location = new System.Drawing.Point(20, 143);
            this.groupBoxMWDGamma.Name = "groupBoxMWDGamma";
            this.groupBoxMWDGamma.Size = new System.Drawing.Size(283, 324);
            this.groupBoxMWDGamma.TabIndex = 45;
            this.groupBoxMWDGamma.TabStop = false;
            this.groupBoxMWDGamma.Text = "Gamma Correction";
            // 
            // buttonKCIList
            // 
            this.buttonKCIList.Location = new System.Drawing.Point(207, 148);
            this.buttonKCIList.Name = "buttonKCIList";
            this.buttonKCIList.Size = new System.Drawing.Size(70, 23);
            this.buttonKCIList.TabIndex = 66;
            this.buttonKCIList.Text = "Edit List";
            this.buttonKCIList.UseVisualStyleBackColor = true;
            this.buttonKCIList.Click += new System.EventHandler(this.buttonKCIList_Click);
            // 
            // buttonMudDensityList
            // 
            this.buttonMudDensityList.Location = new System.Drawing.Point(207, 112);
            this.buttonMudDensityList.Name = "buttonMudDensityList";
            this.buttonMudDensityList.Size = new System.Drawing.Size(70, 23);
            this.buttonMudDensityList.TabIndex = 65;
            this.buttonMudDensityList.Text = "Edit List";
            this.buttonMudDensityList.UseVisualStyleBackColor = true;
            this.buttonMudDensityList.Click += new System.EventHandler(this.buttonMudDensityList_Click);
            // 
            // labelMudDensityUnit
            // 
            this.labelMudDensityUnit.AutoSize = true;
            this.labelMudDensityUnit.Location = new System.Drawing.Point(207, 117);
            this.labelMudDensityUnit.Name = "labelMudDensityUnit";
            this.labelMudDensityUnit.Size = new System.Drawing.Size(0, 13);
            this.labelMudDensityUnit.TabIndex = 64;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(189, 153);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(15, 13);
            this.label33.TabIndex = 63;
            this.label33.Text = "%";
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.Location = new System.Drawing.Point(102, 293);
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(75, 23);
            this.buttonCalculate.TabIndex = 53;
            this.buttonCalculate.Text = "Calculate";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new System.EventHandler(this.buttonCaculate_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(22, 241);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(130, 13);
            this.label32.TabIndex = 60;
            this.label32.Text = "Potassium Correction:";
            // 
            // textBoxKCICorrection
            // 
            this.textBoxKCICorrection.Location = new System.Drawing.Point(173, 238);
            this.textBoxKCICorrection.Name = "textBoxKCICorrection";
            this.textBoxKCICorrection.ReadOnly = true;
            this.textBoxKCICorrection.Size = new System.Drawing.Size(69, 20);
            this.textBoxKCICorrection.TabIndex = 61;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(22, 153);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(96, 13);
            this.label31.TabIndex = 58;
            this.label31.Text = "KCI Concentration:";
            // 
            // textBoxKCIConcentration
            // 
            this.textBoxKCIConcentration.Location = new System.Drawing.Point(149, 150);
            this.textBoxKCIConcentration.Name = "textBoxKCIConcentration";
            this.textBoxKCIConcentration.ReadOnly = true;
            this.textBoxKCIConcentration.Size = new System.Drawing.Size(37, 20);
            this.textBoxKCIConcentration.TabIndex = 59;
            this.textBoxKCIConcentration.TextChanged += new System.EventHandler(this.textBoxKCIConcentration_TextChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(22, 215);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(137, 13);
            this.label36.TabIndex = 56;
            this.label36.Text = "Mud Correction Factor:";
            // 
            // textBoxMudCorrection
            // 
            this.textBoxMudCorrection.Location = new System.Drawing.Point(173, 212);
            this.textBoxMudCorrection.Name = "textBoxMudCorrection";
            this.textBoxMudCorrection.ReadOnly = true;
            this.textBoxMudCorrection.Size = new System.Drawing.Size(69, 20);
            this.textBoxMudCorrection.TabIndex = 57;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(22, 189);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(145, 13);
            this.label35.TabIndex = 54;
            this.label35.Text = "Collar Correction Factor:";
            // 
            // textBoxCollarCorrection
            // 
            this.textBoxCollarCorrection.Location = new System.Drawing.Point(173, 186);
            this.textBoxCollarCorrection.Name = "textBoxCollarCorrection";
            this.textBoxCollarCorrection.ReadOnly = true;
            this.textBoxCollarCorrection.Size = new System.Drawing.Size(69, 20);
            this.textBoxCollarCorrection.TabIndex = 55;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(22, 117);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(69, 13);
            this.label34.TabIndex = 51;
            this.label34.Text = "Mud Density:";
            // 
            // textBoxMudDensity
            // 
            this.textBoxMudDensity.Location = new System.Drawing.Point(149, 114);
            this.textBoxMudDensity.Name = "textBoxMudDensity";
            this.textBoxMudDensity.ReadOnly = true;
            this.textBoxMudDensity.Size = new System.Drawing.Size(52, 20);
            this.textBoxMudDensity.TabIndex = 52;
            this.textBoxMudDensity.TextChanged += new System.EventHandler(this.textBoxMudDensity_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(226, 51);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(27, 13);
            this.label23.TabIndex = 47;
            this.label23.Text = "inch";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(23, 51);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(55, 13);
            this.label25.TabIndex = 45;
            this.label25.Text = "Collar OD:";
            // 
            // textBoxCollarOD
            // 
            this.textBoxCollarOD.Location = new System.Drawing.Point(150, 48);
            this.textBoxCollarOD.Name = "textBoxCollarOD";
            this.textBoxCollarOD.Size = new System.Drawing.Size(69, 20);
            this.textBoxCollarOD.TabIndex = 46;
            this.textBoxCollarOD.TextChanged += new System.EventHandler(this.textBoxCollarOD_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(226, 78);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(27, 13);
            this.label18.TabIndex = 44;
            this.label18.Text = "inch";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(23, 78);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 13);
            this.label22.TabIndex = 42;
            this.label22.Text = "Collar ID:";
            // 
            // textBoxCollarID
            // 
            this.textBoxCollarID.Location = new System.Drawing.Point(150, 75);
            this.textBoxCollarID.Name = "textBoxCollarID";
            this.textBoxCollarID.Size = new System.Drawing.Size(69, 20);
            this.textBoxCollarID.TabIndex = 43;
            this.textBoxCollarID.TextChanged += new System.EventHandler(this.textBoxCollarID_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(226, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(27, 13);
            this.label14.TabIndex = 41;
            this.label14.Text = "inch";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(23, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 13);
            this.label17.TabIndex = 39;
            this.label17.Text = "Barrel OD:";
            // 
            // textBoxPressureBarrel
            // 
            this.textBoxPressureBarrel.Location = new System.Drawing.Point(150, 22);
            this.textBoxPressureBarrel.Name = "textBoxPressureBarrel";
            this.textBoxPressureBarrel.ReadOnly = true;
            this.textBoxPressureBarrel.Size = new System.Drawing.Size(69, 20);
            this.textBoxPressureBarrel.TabIndex = 40;
            this.textBoxPressureBarrel.TextChanged += new System.EventHandler(this.textBoxPressureBarrel_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(22, 269);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "Calibration Factor:";
            // 
            // textBoxGammaCoefficient
            // 
            this.textBoxGammaCoefficient.Location = new System.Drawing.Point(173, 264);
            this.textBoxGammaCoefficient.Name = "textBoxGammaCoefficient";
            this.textBoxGammaCoefficient.Size = new System.Drawing.Size(69, 20);
            this.textBoxGammaCoefficient.TabIndex = 35;
            this.textBoxGammaCoefficient.TextChanged += new System.EventHandler(this.textBoxGammaCoefficient_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(639, 33);
            this.panel1.TabIndex = 50;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(110, 12);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 33;
            this.labelName.Text = "Name";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(0, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(639, 3);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(18, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(86, 17);
            this.labelTitle.TabIndex = 22;
            this.labelTitle.Text = "Run Settings";
            // 
            // groupBoxVELLABEX71
            // 
            this.groupBoxVELLABEX71.Controls.Add(this.label30);
            this.groupBoxVELLABEX71.Controls.Add(this.textBoxCapacitanceOffset71);
            this.groupBoxVELLABEX71.Controls.Add(this.label9);
            this.groupBoxVELLABEX71.Controls.Add(this.textBoxTemperatureOffset71);
            this.groupBoxVELLABEX71.Controls.Add(this.label29);
            this.groupBoxVELLABEX71.Controls.Add(this.label13);
            this.groupBoxVELLABEX71.Controls.Add(this.textBoxSpinnerOffset71);
            this.groupBoxVELLABEX71.Controls.Add(this.textBoxGammaOffset71);
            this.groupBoxVELLABEX71.Controls.Add(this.label26);
            this.groupBoxVELLABEX71.Controls.Add(this.label28);
            this.groupBoxVELLABEX71.Controls.Add(this.textBoxRTDOffset71);
            this.groupBoxVELLABEX71.Controls.Add(this.textBoxPressureOffset71);
            this.groupBoxVELLABEX71.Controls.Add(this.label21);
            this.groupBoxVELLABEX71.Controls.Add(this.textBoxCCLOffset71);
            this.groupBoxVELLABEX71.Location = new System.Drawing.Point(46, 41);
            this.groupBoxVELLABEX71.Name = "groupBoxVELLABEX71";
            this.groupBoxVELLABEX71.Size = new System.Drawing.Size(282, 210);
            this.groupBoxVELLABEX71.TabIndex = 51;
            this.groupBoxVELLABEX71.TabStop = false;
            this.groupBoxVELLABEX71.Text = "Offsets";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(37, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 13);
            this.label9.TabIndex = 40;
            this.label9.Text = "Temp. / Press. Offset:";
            // 
            // textBoxTemperatureOffset71
            // 
            this.textBoxTemperatureOffset71.Location = new System.Drawing.Point(177, 44);
            this.textBoxTemperatureOffset71.Name = "textBoxTemperatureOffset71";
            this.textBoxTemperatureOffset71.Size = new System.Drawing.Size(69, 20);
            this.textBoxTemperatureOffset71.TabIndex = 41;
            this.textBoxTemperatureOffset71.TextChanged += new System.EventHandler(this.textBoxTemperatureOffset71_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(37, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 13);
            this.label13.TabIndex = 38;
            this.label13.Text = "Gamma Offset:";
            // 
            // textBoxGammaOffset71
            // 
            this.textBoxGammaOffset71.Location = new System.Drawing.Point(177, 18);
            this.textBoxGammaOffset71.Name = "textBoxGammaOffset71";
            this.textBoxGammaOffset71.Size = new System.Drawing.Size(69, 20);
            this.textBoxGammaOffset71.TabIndex = 39;
            this.textBoxGammaOffset71.TextChanged += new System.EventHandler(this.textBoxGammaOffset71_TextChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(37, 51);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(25, 13);
            this.label37.TabIndex = 44;
            this.label37.Text = "GT:";
            // 
            // textBoxGT
            // 
            this.textBoxGT.Location = new System.Drawing.Point(177, 48);
            this.textBoxGT.Name = "textBoxGT";
            this.textBoxGT.Size = new System.Drawing.Size(69, 20);
            this.textBoxGT.TabIndex = 45;
            this.textBoxGT.TextChanged += new System.EventHandler(this.textBoxGT_TextChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(37, 25);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(28, 13);
            this.label38.TabIndex = 46;
            this.label38.Text = "DIP:";
            // 
            // textBoxDIP
            // 
            this.textBoxDIP.Location = new System.Drawing.Point(177, 22);
            this.textBoxDIP.Name = "textBoxDIP";
            this.textBoxDIP.Size = new System.Drawing.Size(69, 20);
            this.textBoxDIP.TabIndex = 47;
            this.textBoxDIP.TextChanged += new System.EventHandler(this.textBoxDIP_TextChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(37, 77);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(24, 13);
            this.label39.TabIndex = 48;
            this.label39.Text = "BT:";
            // 
            // textBoxBT
            // 
            this.textBoxBT.Location = new System.Drawing.Point(177, 74);
            this.textBoxBT.Name = "textBoxBT";
            this.textBoxBT.Size = new System.Drawing.Size(69, 20);
            this.textBoxBT.TabIndex = 49;
            this.textBoxBT.TextChanged += new System.EventHandler(this.textBoxBT_TextChanged);
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.label7);
            this.groupBoxGeneral.Controls.Add(this.textBoxHoleSize);
            this.groupBoxGeneral.Controls.Add(this.label8);
            this.groupBoxGeneral.Controls.Add(this.comboBoxCollarSize);
            this.groupBoxGeneral.Controls.Add(this.label15);
            this.groupBoxGeneral.Controls.Add(this.label16);
            this.groupBoxGeneral.Location = new System.Drawing.Point(20, 47);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(284, 86);
            this.groupBoxGeneral.TabIndex = 52;
            this.groupBoxGeneral.TabStop = false;
            this.groupBoxGeneral.Text = "MWD General";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 32;
            this.label7.Text = "Collar Size:";
            // 
            // textBoxHoleSize
            // 
            this.textBoxHoleSize.Location = new System.Drawing.Point(151, 48);
            this.textBoxHoleSize.Name = "textBoxHoleSize";
            this.textBoxHoleSize.Size = new System.Drawing.Size(69, 20);
            this.textBoxHoleSize.TabIndex = 23;
            this.textBoxHoleSize.TextChanged += new System.EventHandler(this.textBoxHoleSize_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Hole Size:";
            // 
            // comboBoxCollarSize
            // 
            this.comboBoxCollarSize.FormattingEnabled = true;
            this.comboBoxCollarSize.Items.AddRange(new object[] {
            "3.500",
            "4.906",
            "6.906",
            "8.000"});
            this.comboBoxCollarSize.Location = new System.Drawing.Point(151, 21);
            this.comboBoxCollarSize.Name = "comboBoxCollarSize";
            this.comboBoxCollarSize.Size = new System.Drawing.Size(69, 21);
            this.comboBoxCollarSize.TabIndex = 36;
            this.comboBoxCollarSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxCollarSize_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(227, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(27, 13);
            this.label15.TabIndex = 37;
            this.label15.Text = "inch";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(227, 51);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(27, 13);
            this.label16.TabIndex = 38;
            this.label16.Text = "inch";
            // 
            // groupBoxSurveyQA
            // 
            this.groupBoxSurveyQA.Controls.Add(this.label42);
            this.groupBoxSurveyQA.Controls.Add(this.label43);
            this.groupBoxSurveyQA.Controls.Add(this.label44);
            this.groupBoxSurveyQA.Controls.Add(this.label39);
            this.groupBoxSurveyQA.Controls.Add(this.label37);
            this.groupBoxSurveyQA.Controls.Add(this.textBoxBT);
            this.groupBoxSurveyQA.Controls.Add(this.textBoxGT);
            this.groupBoxSurveyQA.Controls.Add(this.label38);
            this.groupBoxSurveyQA.Controls.Add(this.textBoxDIP);
            this.groupBoxSurveyQA.Location = new System.Drawing.Point(329, 236);
            this.groupBoxSurveyQA.Name = "groupBoxSurveyQA";
            this.groupBoxSurveyQA.Size = new System.Drawing.Size(307, 102);
            this.groupBoxSurveyQA.TabIndex = 53;
            this.groupBoxSurveyQA.TabStop = false;
            this.groupBoxSurveyQA.Text = "Survey QA";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(252, 77);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(37, 13);
            this.label42.TabIndex = 61;
            this.label42.Text = "Gauss";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(252, 51);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(15, 13);
            this.label43.TabIndex = 60;
            this.label43.Text = "G";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(252, 25);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(45, 13);
            this.label44.TabIndex = 59;
            this.label44.Text = "degrees";
            // 
            // groupBoxMWDOffset
            // 
            this.groupBoxMWDOffset.Controls.Add(this.label41);
            this.groupBoxMWDOffset.Controls.Add(this.textBoxTemperatureOffset);
            this.groupBoxMWDOffset.Controls.Add(this.label40);
            this.groupBoxMWDOffset.Controls.Add(this.textBoxResistivityOffset);
            this.groupBoxMWDOffset.Controls.Add(this.label19);
            this.groupBoxMWDOffset.Controls.Add(this.textBoxSurveyOffset);
            this.groupBoxMWDOffset.Controls.Add(this.label12);
            this.groupBoxMWDOffset.Controls.Add(this.textBoxGammaOffset);
            this.groupBoxMWDOffset.Location = new System.Drawing.Point(329, 344);
            this.groupBoxMWDOffset.Name = "groupBoxMWDOffset";
            this.groupBoxMWDOffset.Size = new System.Drawing.Size(307, 124);
            this.groupBoxMWDOffset.TabIndex = 54;
            this.groupBoxMWDOffset.TabStop = false;
            this.groupBoxMWDOffset.Text = "MWD Offset";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(37, 100);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(101, 13);
            this.label41.TabIndex = 46;
            this.label41.Text = "Temperature Offset:";
            // 
            // textBoxTemperatureOffset
            // 
            this.textBoxTemperatureOffset.Location = new System.Drawing.Point(177, 97);
            this.textBoxTemperatureOffset.Name = "textBoxTemperatureOffset";
            this.textBoxTemperatureOffset.Size = new System.Drawing.Size(69, 20);
            this.textBoxTemperatureOffset.TabIndex = 47;
            this.textBoxTemperatureOffset.TextChanged += new System.EventHandler(this.textBoxTemperatureOffset_TextChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(37, 76);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(88, 13);
            this.label40.TabIndex = 44;
            this.label40.Text = "Resistivity Offset:";
            // 
            // textBoxResistivityOffset
            // 
            this.textBoxResistivityOffset.Location = new System.Drawing.Point(177, 73);
            this.textBoxResistivityOffset.Name = "textBoxResistivityOffset";
            this.textBoxResistivityOffset.Size = new System.Drawing.Size(69, 20);
            this.textBoxResistivityOffset.TabIndex = 45;
            this.textBoxResistivityOffset.TextChanged += new System.EventHandler(this.textBoxResistivityOffset_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(37, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 13);
            this.label19.TabIndex = 42;
            this.label19.Text = "Survey Offset:";
            // 
            // textBoxSurveyOffset
            // 
            this.textBoxSurveyOffset.Location = new System.Drawing.Point(177, 47);
            this.textBoxSurveyOffset.Name = "textBoxSurveyOffset";
            this.textBoxSurveyOffset.Size = new System.Drawing.Size(69, 20);
            this.textBoxSurveyOffset.TabIndex = 43;
            this.textBoxSurveyOffset.TextChanged += new System.EventHandler(this.textBoxSurveyOffset_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(37, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 40;
            this.label12.Text = "Gamma Offset:";
            // 
            // textBoxGammaOffset
            // 
            this.textBoxGammaOffset.Location = new System.Drawing.Point(177, 21);
            this.textBoxGammaOffset.Name = "textBoxGammaOffset";
            this.textBoxGammaOffset.Size = new System.Drawing.Size(69, 20);
            this.textBoxGammaOffset.TabIndex = 41;
            this.textBoxGammaOffset.TextChanged += new System.EventHandler(this.textBoxGammaOffset_TextChanged);
            // 
            // UserControlRunSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxMWDGamma);
            this.Controls.Add(this.groupBoxVELLABEX71);
            this.Controls.Add(this.groupBoxMWDOffset);
            this.Controls.Add(this.groupBoxSurveyQA);
            this.Controls.Add(this.groupBoxGeneral);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxMWDWPR);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxMWDTiein);
            this.Name = "UserControlRunSettings";
            this.Size = new System.Drawing.Size(639, 615);
            this.groupBoxMWDTiein.ResumeLayout(false);
            this.groupBoxMWDTiein.PerformLayout();
            this.groupBoxMWDWPR.ResumeLayout(false);
            this.groupBoxMWDWPR.PerformLayout();
            this.groupBoxMWDGamma.ResumeLayout(false);
            this.groupBoxMWDGamma.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxVELLABEX71.ResumeLayout(false);
            this.groupBoxVELLABEX71.PerformLayout();
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            this.groupBoxSurveyQA.ResumeLayout(false);
            this.groupBoxSurveyQA.PerformLayout();
            this.groupBoxMWDOffset.ResumeLayout(false);
            this.groupBoxMWDOffset.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxMWDTiein;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxAZ;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxMDepth;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxINC;
        private System.Windows.Forms.TextBox textBoxTVD;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBoxCapacitanceOffset71;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxSpinnerOffset71;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBoxPressureOffset71;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBoxRTDOffset71;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxCCLOffset71;
        private System.Windows.Forms.GroupBox groupBoxMWDWPR;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBoxSurfaceRes;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxSurfaceTemp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBoxMWDGamma;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxGammaCoefficient;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox groupBoxVELLABEX71;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxTemperatureOffset71;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxGammaOffset71;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBoxMudCorrection;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBoxCollarCorrection;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBoxMudDensity;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBoxCollarOD;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxCollarID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxPressureBarrel;
        private System.Windows.Forms.Button buttonCalculate;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxKCICorrection;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBoxKCIConcentration;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label labelMudDensityUnit;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBoxBT;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBoxDIP;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBoxGT;
        private System.Windows.Forms.Button buttonMudDensityList;
        private System.Windows.Forms.Button buttonKCIList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxEW;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxNS;
        private System.Windows.Forms.GroupBox groupBoxGeneral;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxHoleSize;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxCollarSize;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBoxSurveyQA;
        private System.Windows.Forms.GroupBox groupBoxMWDOffset;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxGammaOffset;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBoxTemperatureOffset;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBoxResistivityOffset;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxSurveyOffset;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
    }
}
