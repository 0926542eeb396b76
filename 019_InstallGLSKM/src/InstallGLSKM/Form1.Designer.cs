namespace InstallGLSKM
{
	partial class Form1
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.Button button_Install;
		private System.Windows.Forms.Button button_UnInstall;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.button_Install = new System.Windows.Forms.Button();
			this.button_UnInstall = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button_Install
			// 
			this.button_Install.Location = new System.Drawing.Point(19, 65);
			this.button_Install.Name = "button_Install";
			this.button_Install.Size = new System.Drawing.Size(110, 29);
			this.button_Install.TabIndex = 0;
			this.button_Install.Text = "安装";
			this.button_Install.UseVisualStyleBackColor = true;
			this.button_Install.Click += new System.EventHandler(this.button_Install_Click);
			// 
			// button_UnInstall
			// 
			this.button_UnInstall.Location = new System.Drawing.Point(162, 65);
			this.button_UnInstall.Name = "button_UnInstall";
			this.button_UnInstall.Size = new System.Drawing.Size(110, 29);
			this.button_UnInstall.TabIndex = 0;
			this.button_UnInstall.Text = "卸载";
			this.button_UnInstall.UseVisualStyleBackColor = true;
			this.button_UnInstall.Click += new System.EventHandler(this.button_UnInstall_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 169);
			this.Controls.Add(this.button_UnInstall);
			this.Controls.Add(this.button_Install);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
	}
}
