/*
 * An activation dialog that shows the machine serial read-only and checks a typed key against it
 * with KeyChecker. On a match it sets IsAuthorized, writes the key to LicenseKey.txt and closes.
 * Cancel sets IsExit and closes. Callers read both properties after the dialog closes; closing
 * from the window frame leaves both false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PurchaseOrderCreater
{
    public class LoginForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox textBoxLogin;
        private Button buttonLogin;
        private bool isAuthorized;
        private bool exit;
        private Button buttonCancel;
        private Label label2;
        private TextBox textBoxSerial;
        public bool IsAuthorized
        {
            get { return isAuthorized; }
        }

        public bool IsExit
        {
            get { return exit; }
        }

        public LoginForm()
        {
            isAuthorized = false;
            exit = false;
            InitializeComponent();
            // The serial is computed once, when the form is constructed.
            textBoxSerial.Text = KeyChecker.GetSerial().ToString();
        }
        
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // An empty box is ignored without a message. Whitespace-only text goes on to the
            // conversion and fails there.
            if (textBoxLogin.Text != "")
            {
                try
                {
                    // Non-numeric or out-of-range text throws here. The catch below also receives
                    // a DivideByZeroException from CheckKey on a zero serial, and every such case
                    // is reported as an incorrect key.
                    long key = Convert.ToInt64(textBoxLogin.Text);
                    if (KeyChecker.CheckKey(key))
                    {
                        isAuthorized = true;
                        // The relative path resolves against the current working directory, and
                        // any existing file is overwritten. If the write throws, the catch resets
                        // isAuthorized to false and shows the incorrect-key message.
                        File.WriteAllText("LicenseKey.txt", key.ToString());
                        Close();
                    }
                    else
                    {
                        isAuthorized = false;
                        MessageBox.Show("The Key is not correct!");
                    }
                }
                catch
                {
                    isAuthorized = false;
                    MessageBox.Show("The Key is not correct!");
                }
                
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Lets callers tell an explicit Cancel apart from a successful activation, since both
            // close the form.
            exit = true;
            this.Close();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSerial = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Activation Key";
            // 
            // textBoxLogin
            // 
            this.textBoxLogin.Location = new System.Drawing.Point(245, 123);
            this.textBoxLogin.Name = "textBoxLogin";
            this.textBoxLogin.Size = new System.Drawing.Size(437, 31);
            this.textBoxLogin.TabIndex = 1;
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new System.Drawing.Point(377, 211);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(142, 46);
            this.buttonLogin.TabIndex = 2;
            this.buttonLogin.Text = "Activate";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(536, 211);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(142, 46);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 24);
            this.label2.TabIndex = 4;
            this.label2.Text = "Serial Number";
            // 
            // textBoxSerial
            // 
            this.textBoxSerial.Location = new System.Drawing.Point(245, 57);
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.ReadOnly = true;
            this.textBoxSerial.Size = new System.Drawing.Size(437, 31);
            this.textBoxSerial.TabIndex = 5;
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 327);
            this.Controls.Add(this.textBoxSerial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.textBoxLogin);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
