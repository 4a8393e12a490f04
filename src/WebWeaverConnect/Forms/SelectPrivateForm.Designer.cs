namespace WebWeaverConnect.Forms
{
    partial class SelectPrivateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPrivateForm));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonPrivate = new System.Windows.Forms.Button();
            this.buttonPublic = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(44, 33);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(394, 69);
            this.label1.TabIndex = 0;
            this.label1.Text = "Läuft diese Anwendung auf einem privaten Computer und sollen Benutzer gespeichert werden können?";
            // 
            // buttonPrivate
            // 
            this.buttonPrivate.Location = new System.Drawing.Point(44, 116);
            this.buttonPrivate.Margin = new System.Windows.Forms.Padding(2);
            this.buttonPrivate.Name = "buttonPrivate";
            this.buttonPrivate.Size = new System.Drawing.Size(188, 40);
            this.buttonPrivate.TabIndex = 1;
            this.buttonPrivate.TabStop = false;
            this.buttonPrivate.Text = "privater Computer";
            this.buttonPrivate.UseVisualStyleBackColor = true;
            this.buttonPrivate.Click += new System.EventHandler(this.buttonPrivate_Click);
            // 
            // buttonPublic
            // 
            this.buttonPublic.Location = new System.Drawing.Point(250, 116);
            this.buttonPublic.Margin = new System.Windows.Forms.Padding(2);
            this.buttonPublic.Name = "buttonPublic";
            this.buttonPublic.Size = new System.Drawing.Size(188, 40);
            this.buttonPublic.TabIndex = 2;
            this.buttonPublic.TabStop = false;
            this.buttonPublic.Text = "öffentlicher Computer";
            this.buttonPublic.UseVisualStyleBackColor = true;
            this.buttonPublic.Click += new System.EventHandler(this.buttonPublic_Click);
            // 
            // SelectPrivateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 211);
            this.Controls.Add(this.buttonPublic);
            this.Controls.Add(this.buttonPrivate);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectPrivateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguration";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonPrivate;
        private System.Windows.Forms.Button buttonPublic;
    }
}
