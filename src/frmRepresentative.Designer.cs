namespace CertificadoOrigenDigital
{
    partial class frmRepresentative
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepresentative));
            this.tabCtrlRepresentatives = new System.Windows.Forms.TabControl();
            this.tabInsertar = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.lblRepresentativeTelephone = new System.Windows.Forms.Label();
            this.txtRepresentativeTelephone = new CustomTextBox();
            this.txtRepresentativeSubmitterTitle = new CustomTextBox();
            this.lblRepresentativeSubmitterTitle = new System.Windows.Forms.Label();
            this.txtRepresentativeBusinessName = new CustomTextBox();
            this.lblRepresentativeBusinessName = new System.Windows.Forms.Label();
            this.txtRepresentativeFax = new CustomTextBox();
            this.lblRepresentativeFax = new System.Windows.Forms.Label();
            this.txtRepresentativeEmail = new CustomTextBox();
            this.lblRepresentativeEmail = new System.Windows.Forms.Label();
            this.txtRepresentativeURL = new CustomTextBox();
            this.lblRepresentativeURL = new System.Windows.Forms.Label();
            this.txtRepresentativeSubmitterName = new CustomTextBox();
            this.lblRepresentativeSubmitterName = new System.Windows.Forms.Label();
            this.groupValidación = new System.Windows.Forms.GroupBox();
            this.labelErrors = new System.Windows.Forms.Label();
            this.tabModificar = new System.Windows.Forms.TabPage();
            this.btnNuevo = new DevExpress.XtraEditors.SimpleButton();
            this.btnBorrar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlModificar = new DevExpress.XtraGrid.GridControl();
            this.gridViewModificar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.errorsProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.warningsProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabCtrlRepresentatives.SuspendLayout();
            this.tabInsertar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupValidación.SuspendLayout();
            this.tabModificar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlModificar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewModificar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorsProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningsProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtrlRepresentatives
            // 
            this.tabCtrlRepresentatives.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlRepresentatives.Controls.Add(this.tabInsertar);
            this.tabCtrlRepresentatives.Controls.Add(this.tabModificar);
            this.tabCtrlRepresentatives.HotTrack = true;
            this.tabCtrlRepresentatives.Location = new System.Drawing.Point(12, 12);
            this.tabCtrlRepresentatives.Name = "tabCtrlRepresentatives";
            this.tabCtrlRepresentatives.SelectedIndex = 0;
            this.tabCtrlRepresentatives.Size = new System.Drawing.Size(764, 401);
            this.tabCtrlRepresentatives.TabIndex = 0;
            // 
            // tabInsertar
            // 
            this.tabInsertar.Controls.Add(this.pictureBox1);
            this.tabInsertar.Controls.Add(this.lblTitle);
            this.tabInsertar.Controls.Add(this.simpleButton1);
            this.tabInsertar.Controls.Add(this.btnAceptar);
            this.tabInsertar.Controls.Add(this.lblRepresentativeTelephone);
            this.tabInsertar.Controls.Add(this.txtRepresentativeTelephone);
            this.tabInsertar.Controls.Add(this.txtRepresentativeSubmitterTitle);
            this.tabInsertar.Controls.Add(this.txtRepresentativeBusinessName);
            this.tabInsertar.Controls.Add(this.txtRepresentativeFax);
            this.tabInsertar.Controls.Add(this.txtRepresentativeEmail);
            this.tabInsertar.Controls.Add(this.txtRepresentativeURL);
            this.tabInsertar.Controls.Add(this.txtRepresentativeSubmitterName);
            this.tabInsertar.Controls.Add(this.lblRepresentativeEmail);
            this.tabInsertar.Controls.Add(this.lblRepresentativeURL);
            this.tabInsertar.Controls.Add(this.lblRepresentativeSubmitterName);
            this.tabInsertar.Controls.Add(this.lblRepresentativeBusinessName);
            this.tabInsertar.Controls.Add(this.lblRepresentativeFax);
            this.tabInsertar.Controls.Add(this.lblRepresentativeSubmitterTitle);
            this.tabInsertar.Controls.Add(this.groupValidación);
            this.tabInsertar.Location = new System.Drawing.Point(4, 22);
            this.tabInsertar.Name = "tabInsertar";
            this.tabInsertar.Padding = new System.Windows.Forms.Padding(3);
            this.tabInsertar.Size = new System.Drawing.Size(756, 375);
            this.tabInsertar.TabIndex = 0;
            this.tabInsertar.Text = "Insertar";
            this.tabInsertar.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(75, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(55, 50);
            this.pictureBox1.TabIndex = 84;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(136, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 36);
            this.lblTitle.TabIndex = 83;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.Location = new System.Drawing.Point(669, 316);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(84, 53);
            this.simpleButton1.TabIndex = 30;
            this.simpleButton1.Text = "Aceptar";
            this.simpleButton1.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.Image = ((System.Drawing.Image)(resources.GetObject("btnAceptar.Image")));
            this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAceptar.Location = new System.Drawing.Point(483, 316);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(84, 53);
            this.btnAceptar.TabIndex = 29;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblRepresentativeTelephone
            // 
            this.lblRepresentativeTelephone.AutoSize = true;
            this.lblRepresentativeTelephone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepresentativeTelephone.Location = new System.Drawing.Point(6, 196);
            this.lblRepresentativeTelephone.Name = "lblRepresentativeTelephone";
            this.lblRepresentativeTelephone.Size = new System.Drawing.Size(71, 20);
            this.lblRepresentativeTelephone.TabIndex = 13;
            this.lblRepresentativeTelephone.Text = "Teléfono";
            // 
            // txtRepresentativeTelephone
            // 
            this.txtRepresentativeTelephone.CausesValidation = false;
            this.txtRepresentativeTelephone.DisplayName = "Teléfono";
            this.txtRepresentativeTelephone.Label = this.lblRepresentativeTelephone;
            this.txtRepresentativeTelephone.Location = new System.Drawing.Point(182, 198);
            this.txtRepresentativeTelephone.MaxLength = 16;
            this.txtRepresentativeTelephone.Name = "txtRepresentativeTelephone";
            this.txtRepresentativeTelephone.Size = new System.Drawing.Size(275, 20);
            this.txtRepresentativeTelephone.TabIndex = 4;
            this.txtRepresentativeTelephone.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRepresentativeTelephone.WaterMarkText = "11-2345-6789";
            this.txtRepresentativeTelephone.TextChanged += new System.EventHandler(this.ValidatePhoneFax);
            this.txtRepresentativeTelephone.Leave += new System.EventHandler(this.ValidatePhoneFax);
            // 
            // txtRepresentativeSubmitterTitle
            // 
            this.txtRepresentativeSubmitterTitle.DisplayName = "Cargo";
            this.txtRepresentativeSubmitterTitle.Label = this.lblRepresentativeSubmitterTitle;
            this.txtRepresentativeSubmitterTitle.Location = new System.Drawing.Point(182, 118);
            this.txtRepresentativeSubmitterTitle.MaxLength = 64;
            this.txtRepresentativeSubmitterTitle.Name = "txtRepresentativeSubmitterTitle";
            this.txtRepresentativeSubmitterTitle.Size = new System.Drawing.Size(275, 20);
            this.txtRepresentativeSubmitterTitle.TabIndex = 2;
            this.txtRepresentativeSubmitterTitle.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRepresentativeSubmitterTitle.WaterMarkText = "";
            this.txtRepresentativeSubmitterTitle.TextChanged += new System.EventHandler(this.ValidateNotEmptyTextChanged);
            this.txtRepresentativeSubmitterTitle.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNotEmpty);
            // 
            // lblRepresentativeSubmitterTitle
            // 
            this.lblRepresentativeSubmitterTitle.AutoSize = true;
            this.lblRepresentativeSubmitterTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepresentativeSubmitterTitle.Location = new System.Drawing.Point(6, 116);
            this.lblRepresentativeSubmitterTitle.Name = "lblRepresentativeSubmitterTitle";
            this.lblRepresentativeSubmitterTitle.Size = new System.Drawing.Size(52, 20);
            this.lblRepresentativeSubmitterTitle.TabIndex = 11;
            this.lblRepresentativeSubmitterTitle.Text = "Cargo";
            // 
            // txtRepresentativeBusinessName
            // 
            this.txtRepresentativeBusinessName.DisplayName = "Razón social";
            this.txtRepresentativeBusinessName.Label = this.lblRepresentativeBusinessName;
            this.txtRepresentativeBusinessName.Location = new System.Drawing.Point(182, 158);
            this.txtRepresentativeBusinessName.MaxLength = 64;
            this.txtRepresentativeBusinessName.Name = "txtRepresentativeBusinessName";
            this.txtRepresentativeBusinessName.Size = new System.Drawing.Size(275, 20);
            this.txtRepresentativeBusinessName.TabIndex = 3;
            this.txtRepresentativeBusinessName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRepresentativeBusinessName.WaterMarkText = "";
            this.txtRepresentativeBusinessName.TextChanged += new System.EventHandler(this.ValidateNotEmptyTextChanged);
            this.txtRepresentativeBusinessName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNotEmpty);
            // 
            // lblRepresentativeBusinessName
            // 
            this.lblRepresentativeBusinessName.AutoSize = true;
            this.lblRepresentativeBusinessName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepresentativeBusinessName.Location = new System.Drawing.Point(6, 156);
            this.lblRepresentativeBusinessName.Name = "lblRepresentativeBusinessName";
            this.lblRepresentativeBusinessName.Size = new System.Drawing.Size(100, 20);
            this.lblRepresentativeBusinessName.TabIndex = 12;
            this.lblRepresentativeBusinessName.Text = "Razón social";
            // 
            // txtRepresentativeFax
            // 
            this.txtRepresentativeFax.CausesValidation = false;
            this.txtRepresentativeFax.DisplayName = "Fax";
            this.txtRepresentativeFax.Label = this.lblRepresentativeFax;
            this.txtRepresentativeFax.Location = new System.Drawing.Point(182, 238);
            this.txtRepresentativeFax.MaxLength = 16;
            this.txtRepresentativeFax.Name = "txtRepresentativeFax";
            this.txtRepresentativeFax.Size = new System.Drawing.Size(275, 20);
            this.txtRepresentativeFax.TabIndex = 5;
            this.txtRepresentativeFax.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRepresentativeFax.WaterMarkText = "11-2345-6789";
            this.txtRepresentativeFax.TextChanged += new System.EventHandler(this.ValidatePhoneFax);
            this.txtRepresentativeFax.Leave += new System.EventHandler(this.ValidatePhoneFax);
            // 
            // lblRepresentativeFax
            // 
            this.lblRepresentativeFax.AutoSize = true;
            this.lblRepresentativeFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepresentativeFax.Location = new System.Drawing.Point(6, 236);
            this.lblRepresentativeFax.Name = "lblRepresentativeFax";
            this.lblRepresentativeFax.Size = new System.Drawing.Size(35, 20);
            this.lblRepresentativeFax.TabIndex = 14;
            this.lblRepresentativeFax.Text = "Fax";
            // 
            // txtRepresentativeEmail
            // 
            this.txtRepresentativeEmail.CausesValidation = false;
            this.txtRepresentativeEmail.DisplayName = "Email";
            this.txtRepresentativeEmail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRepresentativeEmail.Label = this.lblRepresentativeEmail;
            this.txtRepresentativeEmail.Location = new System.Drawing.Point(182, 278);
            this.txtRepresentativeEmail.MaxLength = 50;
            this.txtRepresentativeEmail.Name = "txtRepresentativeEmail";
            this.txtRepresentativeEmail.Size = new System.Drawing.Size(275, 20);
            this.txtRepresentativeEmail.TabIndex = 6;
            this.txtRepresentativeEmail.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRepresentativeEmail.WaterMarkText = "email@ejemplo.org";
            this.txtRepresentativeEmail.TextChanged += new System.EventHandler(this.ValidateEmail);
            this.txtRepresentativeEmail.Leave += new System.EventHandler(this.ValidateEmail);
            // 
            // lblRepresentativeEmail
            // 
            this.lblRepresentativeEmail.AutoSize = true;
            this.lblRepresentativeEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepresentativeEmail.Location = new System.Drawing.Point(6, 276);
            this.lblRepresentativeEmail.Name = "lblRepresentativeEmail";
            this.lblRepresentativeEmail.Size = new System.Drawing.Size(48, 20);
            this.lblRepresentativeEmail.TabIndex = 15;
            this.lblRepresentativeEmail.Text = "Email";
            // 
            // txtRepresentativeURL
            // 
            this.txtRepresentativeURL.CausesValidation = false;
            this.txtRepresentativeURL.DisplayName = "URL";
            this.txtRepresentativeURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRepresentativeURL.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRepresentativeURL.Label = this.lblRepresentativeURL;
            this.txtRepresentativeURL.Location = new System.Drawing.Point(182, 318);
            this.txtRepresentativeURL.MaxLength = 64;
            this.txtRepresentativeURL.Name = "txtRepresentativeURL";
            this.txtRepresentativeURL.Size = new System.Drawing.Size(275, 20);
            this.txtRepresentativeURL.TabIndex = 7;
            this.txtRepresentativeURL.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRepresentativeURL.WaterMarkText = "http://ejemplo.com";
            this.txtRepresentativeURL.TextChanged += new System.EventHandler(this.ValidateURL);
            this.txtRepresentativeURL.Leave += new System.EventHandler(this.ValidateURL);
            // 
            // lblRepresentativeURL
            // 
            this.lblRepresentativeURL.AutoSize = true;
            this.lblRepresentativeURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepresentativeURL.Location = new System.Drawing.Point(6, 316);
            this.lblRepresentativeURL.Name = "lblRepresentativeURL";
            this.lblRepresentativeURL.Size = new System.Drawing.Size(42, 20);
            this.lblRepresentativeURL.TabIndex = 16;
            this.lblRepresentativeURL.Text = "URL";
            // 
            // txtRepresentativeSubmitterName
            // 
            this.txtRepresentativeSubmitterName.DisplayName = "Nombre";
            this.txtRepresentativeSubmitterName.Label = this.lblRepresentativeSubmitterName;
            this.txtRepresentativeSubmitterName.Location = new System.Drawing.Point(182, 78);
            this.txtRepresentativeSubmitterName.MaxLength = 100;
            this.txtRepresentativeSubmitterName.Name = "txtRepresentativeSubmitterName";
            this.txtRepresentativeSubmitterName.Size = new System.Drawing.Size(275, 20);
            this.txtRepresentativeSubmitterName.TabIndex = 1;
            this.txtRepresentativeSubmitterName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRepresentativeSubmitterName.WaterMarkText = "";
            this.txtRepresentativeSubmitterName.TextChanged += new System.EventHandler(this.ValidateNotEmptyTextChanged);
            this.txtRepresentativeSubmitterName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNotEmpty);
            // 
            // lblRepresentativeSubmitterName
            // 
            this.lblRepresentativeSubmitterName.AutoSize = true;
            this.lblRepresentativeSubmitterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepresentativeSubmitterName.Location = new System.Drawing.Point(6, 76);
            this.lblRepresentativeSubmitterName.Name = "lblRepresentativeSubmitterName";
            this.lblRepresentativeSubmitterName.Size = new System.Drawing.Size(65, 20);
            this.lblRepresentativeSubmitterName.TabIndex = 10;
            this.lblRepresentativeSubmitterName.Text = "Nombre";
            // 
            // groupValidación
            // 
            this.groupValidación.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupValidación.AutoSize = true;
            this.groupValidación.Controls.Add(this.labelErrors);
            this.groupValidación.Location = new System.Drawing.Point(483, 6);
            this.groupValidación.Name = "groupValidación";
            this.groupValidación.Size = new System.Drawing.Size(267, 281);
            this.groupValidación.TabIndex = 25;
            this.groupValidación.TabStop = false;
            this.groupValidación.Text = "Errores de validación";
            this.groupValidación.Visible = false;
            // 
            // labelErrors
            // 
            this.labelErrors.AutoSize = true;
            this.labelErrors.Location = new System.Drawing.Point(17, 28);
            this.labelErrors.Name = "labelErrors";
            this.labelErrors.Size = new System.Drawing.Size(0, 13);
            this.labelErrors.TabIndex = 24;
            // 
            // tabModificar
            // 
            this.tabModificar.Controls.Add(this.btnNuevo);
            this.tabModificar.Controls.Add(this.btnBorrar);
            this.tabModificar.Controls.Add(this.gridControlModificar);
            this.tabModificar.Location = new System.Drawing.Point(4, 22);
            this.tabModificar.Name = "tabModificar";
            this.tabModificar.Padding = new System.Windows.Forms.Padding(3);
            this.tabModificar.Size = new System.Drawing.Size(756, 375);
            this.tabModificar.TabIndex = 1;
            this.tabModificar.Text = "Modificar";
            this.tabModificar.UseVisualStyleBackColor = true;
            // 
            // btnNuevo
            // 
            this.btnNuevo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNuevo.Image = ((System.Drawing.Image)(resources.GetObject("btnNuevo.Image")));
            this.btnNuevo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnNuevo.Location = new System.Drawing.Point(504, 6);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(120, 38);
            this.btnNuevo.TabIndex = 70;
            this.btnNuevo.Text = "Nuevo (INS)";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBorrar.Image = ((System.Drawing.Image)(resources.GetObject("btnBorrar.Image")));
            this.btnBorrar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnBorrar.Location = new System.Drawing.Point(630, 6);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(120, 38);
            this.btnBorrar.TabIndex = 42;
            this.btnBorrar.Text = "Borrar (SUPR)";
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // gridControlModificar
            // 
            this.gridControlModificar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlModificar.Location = new System.Drawing.Point(3, 3);
            this.gridControlModificar.MainView = this.gridViewModificar;
            this.gridControlModificar.Name = "gridControlModificar";
            this.gridControlModificar.Size = new System.Drawing.Size(750, 369);
            this.gridControlModificar.TabIndex = 65;
            this.gridControlModificar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewModificar});
            // 
            // gridViewModificar
            // 
            this.gridViewModificar.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewModificar.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewModificar.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.White;
            this.gridViewModificar.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewModificar.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewModificar.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewModificar.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gridViewModificar.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridViewModificar.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridViewModificar.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewModificar.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewModificar.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.White;
            this.gridViewModificar.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewModificar.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gridViewModificar.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(59, 133, 195);
            this.gridViewModificar.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridViewModificar.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(38, 109, 189);
            this.gridViewModificar.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(59, 139, 206);
            this.gridViewModificar.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridViewModificar.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewModificar.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewModificar.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewModificar.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewModificar.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewModificar.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewModificar.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewModificar.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridViewModificar.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewModificar.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(170, 216, 254);
            this.gridViewModificar.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(139, 201, 254);
            this.gridViewModificar.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(139, 201, 254);
            this.gridViewModificar.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewModificar.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(105, 170, 225);
            this.gridViewModificar.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridViewModificar.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewModificar.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewModificar.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewModificar.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewModificar.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewModificar.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
            this.gridViewModificar.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridViewModificar.Appearance.Preview.Options.UseFont = true;
            this.gridViewModificar.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.gridViewModificar.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridViewModificar.Appearance.Row.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.Row.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewModificar.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            this.gridViewModificar.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gridViewModificar.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(83, 155, 215);
            this.gridViewModificar.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gridViewModificar.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewModificar.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gridViewModificar.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewModificar.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(104, 184, 251);
            this.gridViewModificar.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewModificar.GridControl = this.gridControlModificar;
            this.gridViewModificar.Name = "gridViewModificar";
            this.gridViewModificar.OptionsFind.AlwaysVisible = true;
            this.gridViewModificar.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.gridViewModificar.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewModificar.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewModificar.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewModificar_CellValueChanged);
            this.gridViewModificar.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewModificar_ValidatingEditor);
            // 
            // errorsProvider
            // 
            this.errorsProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorsProvider.ContainerControl = this;
            // 
            // warningsProvider
            // 
            this.warningsProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.warningsProvider.ContainerControl = this;
            this.warningsProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("warningsProvider.Icon")));
            // 
            // frmRepresentative
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(788, 425);
            this.Controls.Add(this.tabCtrlRepresentatives);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(734, 388);
            this.Name = "frmRepresentative";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Representantes";
            this.Load += new System.EventHandler(this.frmRepresentative_Load);
            this.tabCtrlRepresentatives.ResumeLayout(false);
            this.tabInsertar.ResumeLayout(false);
            this.tabInsertar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupValidación.ResumeLayout(false);
            this.groupValidación.PerformLayout();
            this.tabModificar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlModificar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewModificar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorsProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningsProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabCtrlRepresentatives;
        private System.Windows.Forms.TabPage tabInsertar;
        private System.Windows.Forms.GroupBox groupValidación;
        private System.Windows.Forms.Label labelErrors;
        private System.Windows.Forms.TabPage tabModificar;
        private DevExpress.XtraGrid.GridControl gridControlModificar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewModificar;
        private System.Windows.Forms.Label lblRepresentativeTelephone;
        private CustomTextBox txtRepresentativeTelephone;
        private CustomTextBox txtRepresentativeSubmitterTitle;
        private CustomTextBox txtRepresentativeBusinessName;
        private CustomTextBox txtRepresentativeFax;
        private CustomTextBox txtRepresentativeEmail;
        private CustomTextBox txtRepresentativeURL;
        private CustomTextBox txtRepresentativeSubmitterName;
        private System.Windows.Forms.Label lblRepresentativeEmail;
        private System.Windows.Forms.Label lblRepresentativeURL;
        private System.Windows.Forms.Label lblRepresentativeSubmitterName;
        private System.Windows.Forms.Label lblRepresentativeBusinessName;
        private System.Windows.Forms.Label lblRepresentativeFax;
        private System.Windows.Forms.Label lblRepresentativeSubmitterTitle;
        private System.Windows.Forms.ErrorProvider errorsProvider;
        private System.Windows.Forms.ErrorProvider warningsProvider;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnBorrar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTitle;
        private DevExpress.XtraEditors.SimpleButton btnNuevo;
    }
}
