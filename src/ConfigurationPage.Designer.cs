namespace Alnenex.Ikey
{
    partial class ConfigurationPage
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._labelName = new System.Windows.Forms.Label();
            this._labelAddress = new System.Windows.Forms.Label();
            this._labelPort = new System.Windows.Forms.Label();
            this._labelUser = new System.Windows.Forms.Label();
            this._labelPassword = new System.Windows.Forms.Label();
            this._textBoxName = new System.Windows.Forms.TextBox();
            this._textBoxAddress = new System.Windows.Forms.TextBox();
            this._textBoxPort = new System.Windows.Forms.TextBox();
            this._textBoxUser = new System.Windows.Forms.TextBox();
            this._textBoxPassword = new System.Windows.Forms.TextBox();
            this._comboBoxSites = new System.Windows.Forms.ComboBox();
            this._labelSite = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _labelName
            // 
            this._labelName.ForeColor = System.Drawing.Color.White;
            this._labelName.Location = new System.Drawing.Point(10, 70);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new System.Drawing.Size(100, 24);
            this._labelName.Text = "Nom";
            // 
            // _labelAddress
            // 
            this._labelAddress.ForeColor = System.Drawing.Color.White;
            this._labelAddress.Location = new System.Drawing.Point(10, 105);
            this._labelAddress.Name = "_labelAddress";
            this._labelAddress.Size = new System.Drawing.Size(100, 24);
            this._labelAddress.Text = "Adresse";
            // 
            // _labelPort
            // 
            this._labelPort.ForeColor = System.Drawing.Color.White;
            this._labelPort.Location = new System.Drawing.Point(10, 140);
            this._labelPort.Name = "_labelPort";
            this._labelPort.Size = new System.Drawing.Size(100, 24);
            this._labelPort.Text = "Port";
            // 
            // _labelUser
            // 
            this._labelUser.ForeColor = System.Drawing.Color.White;
            this._labelUser.Location = new System.Drawing.Point(10, 175);
            this._labelUser.Name = "_labelUser";
            this._labelUser.Size = new System.Drawing.Size(100, 24);
            this._labelUser.Text = "Utilisateur";
            // 
            // _labelPassword
            // 
            this._labelPassword.ForeColor = System.Drawing.Color.White;
            this._labelPassword.Location = new System.Drawing.Point(10, 210);
            this._labelPassword.Name = "_labelPassword";
            this._labelPassword.Size = new System.Drawing.Size(100, 24);
            this._labelPassword.Text = "Mot de passe";
            // 
            // _textBoxName
            // 
            this._textBoxName.Location = new System.Drawing.Point(110, 70);
            this._textBoxName.Name = "_textBoxName";
            this._textBoxName.Size = new System.Drawing.Size(200, 30);
            this._textBoxName.TabIndex = 6;
            this._textBoxName.Text = "AlneNex";
            // 
            // _textBoxAddress
            // 
            this._textBoxAddress.Location = new System.Drawing.Point(110, 105);
            this._textBoxAddress.Name = "_textBoxAddress";
            this._textBoxAddress.Size = new System.Drawing.Size(200, 30);
            this._textBoxAddress.TabIndex = 7;
            this._textBoxAddress.Text = "203.0.113.10";
            // 
            // _textBoxPort
            // 
            this._textBoxPort.Location = new System.Drawing.Point(110, 140);
            this._textBoxPort.Name = "_textBoxPort";
            this._textBoxPort.Size = new System.Drawing.Size(100, 30);
            this._textBoxPort.TabIndex = 8;
            this._textBoxPort.Text = "4108";
            // 
            // _textBoxUser
            // 
            this._textBoxUser.Location = new System.Drawing.Point(110, 175);
            this._textBoxUser.Name = "_textBoxUser";
            this._textBoxUser.Size = new System.Drawing.Size(200, 30);
            this._textBoxUser.TabIndex = 9;
            this._textBoxUser.Text = "ADMIN";
            // 
            // _textBoxPassword
            // 
            this._textBoxPassword.Location = new System.Drawing.Point(110, 210);
            this._textBoxPassword.Name = "_textBoxPassword";
            this._textBoxPassword.PasswordChar = '*';
            this._textBoxPassword.Size = new System.Drawing.Size(200, 30);
            this._textBoxPassword.TabIndex = 10;
            this._textBoxPassword.Text = "<password>";
            // 
            // _comboBoxSites
            // 
            this._comboBoxSites.Font = new System.Drawing.Font("Segoe Condensed", 12F, System.Drawing.FontStyle.Regular);
            this._comboBoxSites.Location = new System.Drawing.Point(110, 15);
            this._comboBoxSites.Name = "_comboBoxSites";
            this._comboBoxSites.Size = new System.Drawing.Size(200, 34);
            this._comboBoxSites.TabIndex = 11;
            // 
            // _labelSite
            // 
            this._labelSite.Font = new System.Drawing.Font("Segoe Condensed", 12F, System.Drawing.FontStyle.Bold);
            this._labelSite.ForeColor = System.Drawing.Color.White;
            this._labelSite.Location = new System.Drawing.Point(10, 20);
            this._labelSite.Name = "_labelSite";
            this._labelSite.Size = new System.Drawing.Size(100, 24);
            this._labelSite.Text = "Site";
            // 
            // ConfigurationPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this._labelSite);
            this.Controls.Add(this._comboBoxSites);
            this.Controls.Add(this._textBoxPassword);
            this.Controls.Add(this._textBoxUser);
            this.Controls.Add(this._textBoxPort);
            this.Controls.Add(this._textBoxAddress);
            this.Controls.Add(this._textBoxName);
            this.Controls.Add(this._labelPassword);
            this.Controls.Add(this._labelUser);
            this.Controls.Add(this._labelPort);
            this.Controls.Add(this._labelAddress);
            this.Controls.Add(this._labelName);
            this.Name = "ConfigurationPage";
            this.Size = new System.Drawing.Size(320, 360);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _labelName;
        private System.Windows.Forms.Label _labelAddress;
        private System.Windows.Forms.Label _labelPort;
        private System.Windows.Forms.Label _labelUser;
        private System.Windows.Forms.Label _labelPassword;
        private System.Windows.Forms.TextBox _textBoxName;
        private System.Windows.Forms.TextBox _textBoxAddress;
        private System.Windows.Forms.TextBox _textBoxPort;
        private System.Windows.Forms.TextBox _textBoxUser;
        private System.Windows.Forms.TextBox _textBoxPassword;
        private System.Windows.Forms.ComboBox _comboBoxSites;
        private System.Windows.Forms.Label _labelSite;
    }
}
