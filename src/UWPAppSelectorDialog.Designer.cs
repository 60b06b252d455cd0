namespace UWPAppSelector
{
    partial class UWPAppSelectorDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UWPAppSelectorDialog));
            this.LIST_VIEW_UWP = new System.Windows.Forms.ListView();
            this.BUTTON_SAVE = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LIST_VIEW_UWP
            // 
            this.LIST_VIEW_UWP.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
            this.LIST_VIEW_UWP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LIST_VIEW_UWP.CheckBoxes = true;
            this.LIST_VIEW_UWP.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("LIST_VIEW_UWP.Groups")))});
            this.LIST_VIEW_UWP.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.LIST_VIEW_UWP, "LIST_VIEW_UWP");
            this.LIST_VIEW_UWP.MultiSelect = false;
            this.LIST_VIEW_UWP.Name = "LIST_VIEW_UWP";
            this.LIST_VIEW_UWP.ShowGroups = false;
            this.LIST_VIEW_UWP.UseCompatibleStateImageBehavior = false;
            this.LIST_VIEW_UWP.View = System.Windows.Forms.View.Details;
            this.LIST_VIEW_UWP.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LIST_VIEW_UWP_ItemCheck);
            // 
            // BUTTON_SAVE
            // 
            resources.ApplyResources(this.BUTTON_SAVE, "BUTTON_SAVE");
            this.BUTTON_SAVE.Name = "BUTTON_SAVE";
            this.BUTTON_SAVE.UseVisualStyleBackColor = true;
            this.BUTTON_SAVE.Click += new System.EventHandler(this.BUTTON_SAVE_Click);
            // 
            // UWPAppSelectorDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.BUTTON_SAVE);
            this.Controls.Add(this.LIST_VIEW_UWP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UWPAppSelectorDialog";
            this.ShowIcon = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UWPAppSelectorDialog_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView LIST_VIEW_UWP;
        private System.Windows.Forms.Button BUTTON_SAVE;
    }
}
