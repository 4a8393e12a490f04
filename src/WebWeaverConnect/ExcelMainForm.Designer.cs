namespace WebWeaverConnect
{
	partial class ExcelMainForm
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button buttonParse;
		private System.Windows.Forms.TextBox textTeacherFile;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label labelPath;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioNameLast;
		private System.Windows.Forms.RadioButton radioNameFirst;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioLoginLast;
		private System.Windows.Forms.RadioButton radioLoginFirst;
		private System.Windows.Forms.ComboBox textDomain;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuHistory;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem menuConnector;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem menuLogout;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem menuExit;
		private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
		private System.Windows.Forms.LinkLabel linkDataprotect;
		private System.Windows.Forms.TextBox textStudentFile;
		private System.Windows.Forms.TextBox textPartnerFile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonSelTeacherFile;
		private System.Windows.Forms.Button buttonSelPartnerFile;
		private System.Windows.Forms.Button buttonSelStudentFile;
		private System.Windows.Forms.Button buttonPreviewPartner;
		private System.Windows.Forms.Button buttonPreviewStudents;
		private System.Windows.Forms.Button buttonPreviewTeacher;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label labelVersion;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelMainForm));
			this.buttonParse = new System.Windows.Forms.Button();
			this.textTeacherFile = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonPreviewPartner = new System.Windows.Forms.Button();
			this.buttonPreviewStudents = new System.Windows.Forms.Button();
			this.buttonPreviewTeacher = new System.Windows.Forms.Button();
			this.buttonSelPartnerFile = new System.Windows.Forms.Button();
			this.buttonSelStudentFile = new System.Windows.Forms.Button();
			this.textStudentFile = new System.Windows.Forms.TextBox();
			this.textPartnerFile = new System.Windows.Forms.TextBox();
			this.labelPath = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonImport = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioNameLast = new System.Windows.Forms.RadioButton();
			this.radioNameFirst = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioLoginLast = new System.Windows.Forms.RadioButton();
			this.radioLoginFirst = new System.Windows.Forms.RadioButton();
			this.textDomain = new System.Windows.Forms.ComboBox();
			this.linkDataprotect = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.buttonSelTeacherFile = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuConnector = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuLogout = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.labelVersion = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonParse
			// 
			this.buttonParse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
			this.buttonParse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonParse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonParse.ForeColor = System.Drawing.Color.White;
			this.buttonParse.Location = new System.Drawing.Point(197, 308);
			this.buttonParse.Name = "buttonParse";
			this.buttonParse.Size = new System.Drawing.Size(190, 42);
			this.buttonParse.TabIndex = 3;
			this.buttonParse.Text = "nur lesen";
			this.buttonParse.UseVisualStyleBackColor = false;
			this.buttonParse.Click += new System.EventHandler(this.buttonParse_Click);
			this.buttonParse.MouseEnter += new System.EventHandler(this.buttonParse_MouseEnter);
			this.buttonParse.MouseLeave += new System.EventHandler(this.buttonParse_MouseLeave);
			// 
			// textTeacherFile
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.textTeacherFile, 2);
			this.textTeacherFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textTeacherFile.Location = new System.Drawing.Point(197, 3);
			this.textTeacherFile.Name = "textTeacherFile";
			this.textTeacherFile.Size = new System.Drawing.Size(389, 37);
			this.textTeacherFile.TabIndex = 0;
			this.textTeacherFile.TextChanged += new System.EventHandler(this.textTeacherFile_TextChanged);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(34, 66);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(1, 37);
			this.textBox1.TabIndex = 4;
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(34, 96);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(1, 37);
			this.textBox2.TabIndex = 5;
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(62, 96);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(0, 0);
			this.panel1.TabIndex = 6;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 194F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 547F));
			this.tableLayoutPanel1.Controls.Add(this.buttonPreviewPartner, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.buttonPreviewStudents, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.buttonPreviewTeacher, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonSelPartnerFile, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.buttonSelStudentFile, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.textStudentFile, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.textPartnerFile, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelPath, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.textTeacherFile, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.buttonImport, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.buttonParse, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.groupBox2, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.textDomain, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.linkDataprotect, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.buttonSelTeacherFile, 3, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 51);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 7;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(841, 406);
			this.tableLayoutPanel1.TabIndex = 7;
			// 
			// buttonPreviewPartner
			// 
			this.buttonPreviewPartner.AutoSize = true;
			this.buttonPreviewPartner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
			this.buttonPreviewPartner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPreviewPartner.ForeColor = System.Drawing.Color.White;
			this.buttonPreviewPartner.Location = new System.Drawing.Point(645, 99);
			this.buttonPreviewPartner.Name = "buttonPreviewPartner";
			this.buttonPreviewPartner.Size = new System.Drawing.Size(133, 42);
			this.buttonPreviewPartner.TabIndex = 40;
			this.buttonPreviewPartner.Text = "Vorschau";
			this.buttonPreviewPartner.UseVisualStyleBackColor = false;
			this.buttonPreviewPartner.Click += new System.EventHandler(this.buttonPreviewPartner_Click);
			this.buttonPreviewPartner.MouseEnter += new System.EventHandler(this.buttonPreviewPartner_MouseEnter);
			this.buttonPreviewPartner.MouseLeave += new System.EventHandler(this.buttonPreviewPartner_MouseLeave);
			// 
			// buttonPreviewStudents
			// 
			this.buttonPreviewStudents.AutoSize = true;
			this.buttonPreviewStudents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
			this.buttonPreviewStudents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPreviewStudents.ForeColor = System.Drawing.Color.White;
			this.buttonPreviewStudents.Location = new System.Drawing.Point(645, 51);
			this.buttonPreviewStudents.Name = "buttonPreviewStudents";
			this.buttonPreviewStudents.Size = new System.Drawing.Size(133, 42);
			this.buttonPreviewStudents.TabIndex = 39;
			this.buttonPreviewStudents.Text = "Vorschau";
			this.buttonPreviewStudents.UseVisualStyleBackColor = false;
			this.buttonPreviewStudents.Click += new System.EventHandler(this.buttonPreviewStudents_Click);
			this.buttonPreviewStudents.MouseEnter += new System.EventHandler(this.buttonPreviewStudents_MouseEnter);
			this.buttonPreviewStudents.MouseLeave += new System.EventHandler(this.buttonPreviewStudents_MouseLeave);
			// 
			// buttonPreviewTeacher
			// 
			this.buttonPreviewTeacher.AutoSize = true;
			this.buttonPreviewTeacher.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
			this.buttonPreviewTeacher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPreviewTeacher.ForeColor = System.Drawing.Color.White;
			this.buttonPreviewTeacher.Location = new System.Drawing.Point(645, 3);
			this.buttonPreviewTeacher.Name = "buttonPreviewTeacher";
			this.buttonPreviewTeacher.Size = new System.Drawing.Size(133, 42);
			this.buttonPreviewTeacher.TabIndex = 38;
			this.buttonPreviewTeacher.Text = "Vorschau";
			this.buttonPreviewTeacher.UseVisualStyleBackColor = false;
			this.buttonPreviewTeacher.Click += new System.EventHandler(this.buttonPreviewTeacher_Click);
			this.buttonPreviewTeacher.MouseEnter += new System.EventHandler(this.buttonPreviewTeacher_MouseEnter);
			this.buttonPreviewTeacher.MouseLeave += new System.EventHandler(this.buttonPreviewTeacher_MouseLeave);
			// 
			// buttonSelPartnerFile
			// 
			this.buttonSelPartnerFile.AutoSize = true;
			this.buttonSelPartnerFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
			this.buttonSelPartnerFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSelPartnerFile.ForeColor = System.Drawing.Color.White;
			this.buttonSelPartnerFile.Location = new System.Drawing.Point(592, 99);
			this.buttonSelPartnerFile.Name = "buttonSelPartnerFile";
			this.buttonSelPartnerFile.Size = new System.Drawing.Size(47, 42);
			this.buttonSelPartnerFile.TabIndex = 37;
			this.buttonSelPartnerFile.Text = "...";
			this.toolTip1.SetToolTip(this.buttonSelPartnerFile, "Datei auswählen");
			this.buttonSelPartnerFile.UseVisualStyleBackColor = false;
			this.buttonSelPartnerFile.Click += new System.EventHandler(this.buttonSelPartnerFile_Click);
			this.buttonSelPartnerFile.MouseEnter += new System.EventHandler(this.buttonSelPartnerFile_MouseEnter);
			this.buttonSelPartnerFile.MouseLeave += new System.EventHandler(this.buttonSelPartnerFile_MouseLeave);
			// 
			// buttonSelStudentFile
			// 
			this.buttonSelStudentFile.AutoSize = true;
			this.buttonSelStudentFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
			this.buttonSelStudentFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSelStudentFile.ForeColor = System.Drawing.Color.White;
			this.buttonSelStudentFile.Location = new System.Drawing.Point(592, 51);
			this.buttonSelStudentFile.Name = "buttonSelStudentFile";
			this.buttonSelStudentFile.Size = new System.Drawing.Size(47, 42);
			this.buttonSelStudentFile.TabIndex = 36;
			this.buttonSelStudentFile.Text = "...";
			this.toolTip1.SetToolTip(this.buttonSelStudentFile, "Datei auswählen");
			this.buttonSelStudentFile.UseVisualStyleBackColor = false;
			this.buttonSelStudentFile.Click += new System.EventHandler(this.buttonSelStudentFile_Click);
			this.buttonSelStudentFile.MouseEnter += new System.EventHandler(this.buttonSelStudentFile_MouseEnter);
			this.buttonSelStudentFile.MouseLeave += new System.EventHandler(this.buttonSelStudentFile_MouseLeave);
			// 
			// textStudentFile
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.textStudentFile, 2);
			this.textStudentFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textStudentFile.Location = new System.Drawing.Point(197, 51);
			this.textStudentFile.Name = "textStudentFile";
			this.textStudentFile.Size = new System.Drawing.Size(389, 37);
			this.textStudentFile.TabIndex = 34;
			this.textStudentFile.TextChanged += new System.EventHandler(this.textStudentFile_TextChanged);
			// 
			// textPartnerFile
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.textPartnerFile, 2);
			this.textPartnerFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textPartnerFile.Location = new System.Drawing.Point(197, 99);
			this.textPartnerFile.Name = "textPartnerFile";
			this.textPartnerFile.Size = new System.Drawing.Size(389, 37);
			this.textPartnerFile.TabIndex = 33;
			this.textPartnerFile.TextChanged += new System.EventHandler(this.textPartnerFile_TextChanged);
			// 
			// labelPath
			// 
			this.labelPath.AutoSize = true;
			this.labelPath.Location = new System.Drawing.Point(3, 0);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(155, 31);
			this.labelPath.TabIndex = 8;
			this.labelPath.Text = "Lehrer Datei";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 144);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(185, 48);
			this.label2.TabIndex = 9;
			this.label2.Text = "Schullogin (schulkürzel.schule.de)";
			// 
			// buttonImport
			// 
			this.buttonImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
			this.buttonImport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonImport.ForeColor = System.Drawing.Color.White;
			this.buttonImport.Location = new System.Drawing.Point(393, 308);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(193, 42);
			this.buttonImport.TabIndex = 4;
			this.buttonImport.Text = "Synchronisieren";
			this.buttonImport.UseVisualStyleBackColor = false;
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			this.buttonImport.MouseEnter += new System.EventHandler(this.buttonImport_MouseEnter);
			this.buttonImport.MouseLeave += new System.EventHandler(this.buttonImport_MouseLeave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(2, 192);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(178, 62);
			this.label3.TabIndex = 19;
			this.label3.Text = "Namenskonvention";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioNameLast);
			this.groupBox1.Controls.Add(this.radioNameFirst);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(196, 193);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.groupBox1.Size = new System.Drawing.Size(192, 95);
			this.groupBox1.TabIndex = 25;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Name";
			// 
			// radioNameLast
			// 
			this.radioNameLast.AutoSize = true;
			this.radioNameLast.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioNameLast.Location = new System.Drawing.Point(4, 61);
			this.radioNameLast.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.radioNameLast.Name = "radioNameLast";
			this.radioNameLast.Size = new System.Drawing.Size(217, 27);
			this.radioNameLast.TabIndex = 23;
			this.radioNameLast.TabStop = true;
			this.radioNameLast.Text = "Nachname, Vorname";
			this.radioNameLast.UseVisualStyleBackColor = true;
			// 
			// radioNameFirst
			// 
			this.radioNameFirst.AutoSize = true;
			this.radioNameFirst.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioNameFirst.Location = new System.Drawing.Point(4, 31);
			this.radioNameFirst.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.radioNameFirst.Name = "radioNameFirst";
			this.radioNameFirst.Size = new System.Drawing.Size(211, 27);
			this.radioNameFirst.TabIndex = 22;
			this.radioNameFirst.TabStop = true;
			this.radioNameFirst.Text = "Vorname Nachname";
			this.radioNameFirst.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioLoginLast);
			this.groupBox2.Controls.Add(this.radioLoginFirst);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox2.Location = new System.Drawing.Point(392, 193);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.groupBox2.Size = new System.Drawing.Size(195, 95);
			this.groupBox2.TabIndex = 26;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Login";
			// 
			// radioLoginLast
			// 
			this.radioLoginLast.AutoSize = true;
			this.radioLoginLast.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioLoginLast.Location = new System.Drawing.Point(4, 61);
			this.radioLoginLast.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.radioLoginLast.Name = "radioLoginLast";
			this.radioLoginLast.Size = new System.Drawing.Size(205, 27);
			this.radioLoginLast.TabIndex = 26;
			this.radioLoginLast.TabStop = true;
			this.radioLoginLast.Text = "nachname.vorname";
			this.radioLoginLast.UseVisualStyleBackColor = true;
			// 
			// radioLoginFirst
			// 
			this.radioLoginFirst.AutoSize = true;
			this.radioLoginFirst.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioLoginFirst.Location = new System.Drawing.Point(4, 31);
			this.radioLoginFirst.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.radioLoginFirst.Name = "radioLoginFirst";
			this.radioLoginFirst.Size = new System.Drawing.Size(205, 27);
			this.radioLoginFirst.TabIndex = 25;
			this.radioLoginFirst.TabStop = true;
			this.radioLoginFirst.Text = "vorname.nachname";
			this.radioLoginFirst.UseVisualStyleBackColor = true;
			// 
			// textDomain
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.textDomain, 2);
			this.textDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.textDomain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.textDomain.FormattingEnabled = true;
			this.textDomain.Location = new System.Drawing.Point(197, 147);
			this.textDomain.Name = "textDomain";
			this.textDomain.Size = new System.Drawing.Size(389, 39);
			this.textDomain.TabIndex = 29;
			// 
			// linkDataprotect
			// 
			this.linkDataprotect.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.linkDataprotect, 2);
			this.linkDataprotect.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.linkDataprotect.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
			this.linkDataprotect.Location = new System.Drawing.Point(197, 375);
			this.linkDataprotect.Name = "linkDataprotect";
			this.linkDataprotect.Size = new System.Drawing.Size(389, 31);
			this.linkDataprotect.TabIndex = 30;
			this.linkDataprotect.TabStop = true;
			this.linkDataprotect.Text = "Hinweis zum Datenschutz";
			this.linkDataprotect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDataprotect_LinkClicked);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 31);
			this.label1.TabIndex = 31;
			this.label1.Text = "Schüler Datei";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(165, 31);
			this.label4.TabIndex = 32;
			this.label4.Text = "Partner Datei";
			// 
			// buttonSelTeacherFile
			// 
			this.buttonSelTeacherFile.AutoSize = true;
			this.buttonSelTeacherFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(253)))));
			this.buttonSelTeacherFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSelTeacherFile.ForeColor = System.Drawing.Color.White;
			this.buttonSelTeacherFile.Location = new System.Drawing.Point(592, 3);
			this.buttonSelTeacherFile.Name = "buttonSelTeacherFile";
			this.buttonSelTeacherFile.Size = new System.Drawing.Size(47, 42);
			this.buttonSelTeacherFile.TabIndex = 35;
			this.buttonSelTeacherFile.Text = "...";
			this.toolTip1.SetToolTip(this.buttonSelTeacherFile, "Datei auswählen");
			this.buttonSelTeacherFile.UseVisualStyleBackColor = false;
			this.buttonSelTeacherFile.Click += new System.EventHandler(this.buttonSelTeacherFile_Click);
			this.buttonSelTeacherFile.MouseEnter += new System.EventHandler(this.buttonSelTeacherFile_MouseEnter);
			this.buttonSelTeacherFile.MouseLeave += new System.EventHandler(this.buttonSelTeacherFile_MouseLeave);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Font = new System.Drawing.Font("Arial", 13F);
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.hilfeToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(6, 1, 0, 1);
			this.menuStrip1.Size = new System.Drawing.Size(865, 37);
			this.menuStrip1.TabIndex = 8;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// dateiToolStripMenuItem
			// 
			this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHistory,
            this.toolStripMenuItem1,
            this.menuConnector,
            this.toolStripMenuItem3,
            this.menuLogout,
            this.toolStripMenuItem4,
            this.menuExit});
			this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
			this.dateiToolStripMenuItem.Size = new System.Drawing.Size(86, 35);
			this.dateiToolStripMenuItem.Text = "&Datei";
			// 
			// menuHistory
			// 
			this.menuHistory.Name = "menuHistory";
			this.menuHistory.Size = new System.Drawing.Size(332, 36);
			this.menuHistory.Text = "Historie";
			this.menuHistory.Click += new System.EventHandler(this.menuHistory_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(329, 6);
			// 
			// menuConnector
			// 
			this.menuConnector.Name = "menuConnector";
			this.menuConnector.Size = new System.Drawing.Size(332, 36);
			this.menuConnector.Text = "Connector wechseln";
			this.menuConnector.Click += new System.EventHandler(this.menuConnector_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(329, 6);
			// 
			// menuLogout
			// 
			this.menuLogout.Name = "menuLogout";
			this.menuLogout.Size = new System.Drawing.Size(332, 36);
			this.menuLogout.Text = "Abmelden";
			this.menuLogout.Click += new System.EventHandler(this.menuLogout_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(329, 6);
			// 
			// menuExit
			// 
			this.menuExit.Name = "menuExit";
			this.menuExit.Size = new System.Drawing.Size(332, 36);
			this.menuExit.Text = "Beenden";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// hilfeToolStripMenuItem
			// 
			this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
			this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(78, 35);
			this.hilfeToolStripMenuItem.Text = "Hilfe";
			this.hilfeToolStripMenuItem.Click += new System.EventHandler(this.menuHilfe_Click);
			// 
			// labelVersion
			// 
			this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.labelVersion.AutoSize = true;
			this.labelVersion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVersion.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.labelVersion.Location = new System.Drawing.Point(788, 449);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(62, 23);
			this.labelVersion.TabIndex = 9;
			this.labelVersion.Text = "label5";
			// 
			// ExcelMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(15F, 31F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(865, 480);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Arial", 13F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(752, 415);
			this.Name = "ExcelMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WebWeaver® Connect: Excel";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
