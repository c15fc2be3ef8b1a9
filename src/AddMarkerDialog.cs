namespace DiagnosisToolLauncher
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	///////////////////////////////////////////////////////////////////////////////

	public class AddMarkerDialog : Form
	{
		private static string s_stMarkerText = string.Empty;

		///////////////////////////////////////////////////////////////////////////

		public AddMarkerDialog()
		{
			this.InitializeComponent();
		}

		///////////////////////////////////////////////////////////////////////////

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			_textBox.Text = s_stMarkerText;
		}

		///////////////////////////////////////////////////////////////////////////

		public string MarkerText
		{
			get
			{
				return _textBox.Text;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		private void _okButton_Click(object sender, EventArgs e)
		{
			s_stMarkerText = _textBox.Text;
		}

		///////////////////////////////////////////////////////////////////////////

		// **************************************************************************
		// ** DO NOT EDIT THE FOLLOWING CODE - IT IS MAINTAINED BY THE FORMS EDITOR **
		// **************************************************************************

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox _textBox;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _okButton;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddMarkerDialog));
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this._textBox = new System.Windows.Forms.TextBox();
            this._cancelButton = new System.Windows.Forms.Button();
            this._okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // _textBox
            // 
            resources.ApplyResources(this._textBox, "_textBox");
            this._textBox.Name = "_textBox";
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _okButton
            // 
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // AddMarkerDialog
            // 
            this.AcceptButton = this._okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelButton;
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(label1);
            this.Controls.Add(this._textBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddMarkerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}

	///////////////////////////////////////////////////////////////////////////////
}
