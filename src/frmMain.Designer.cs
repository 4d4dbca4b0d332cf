namespace CertificadoOrigenDigital
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonEntities = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnImporters = new DevExpress.XtraBars.BarButtonItem();
            this.btnExporters = new DevExpress.XtraBars.BarButtonItem();
            this.btnProducers = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnOP3C = new DevExpress.XtraBars.BarButtonItem();
            this.btnThirdOp = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnConsignees = new DevExpress.XtraBars.BarButtonItem();
            this.btnRepresentatives = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnGenerarCOD = new DevExpress.XtraBars.BarButtonItem();
            this.btnFirmarCOD = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenerarDJ = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.cboFormulariosAcuerdos = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.cboXsd = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnBuscarInterno = new DevExpress.XtraBars.BarButtonItem();
            this.cboCriteriosEspeciales = new DevExpress.XtraBars.BarEditItem();
            this.repoGroupChecks = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.btnConfiguracion = new DevExpress.XtraBars.BarButtonItem();
            this.ribbCtrl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridControlSubitems = new DevExpress.XtraGrid.GridControl();
            this.gridViewSubitems = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoGroupChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSubitems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSubitems)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Inicio";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "ribbonPage2";
            // 
            // ribbonEntities
            // 
            this.ribbonEntities.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4,
            this.ribbonPageGroup5,
            this.ribbonPageGroup6,
            this.ribbonPageGroup8});
            this.ribbonEntities.Name = "ribbonEntities";
            this.ribbonEntities.Text = "Entidades";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.btnImporters);
            this.ribbonPageGroup4.ItemLinks.Add(this.btnExporters);
            this.ribbonPageGroup4.ItemLinks.Add(this.btnProducers);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            // 
            // btnImporters
            // 
            this.btnImporters.Caption = "Importadores";
            this.btnImporters.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImporters.Glyph")));
            this.btnImporters.Id = 4;
            this.btnImporters.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnImporters.LargeGlyph")));
            this.btnImporters.Name = "btnImporters";
            this.btnImporters.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImporters_ItemClick);
            // 
            // btnExporters
            // 
            this.btnExporters.Caption = "Exportadores";
            this.btnExporters.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExporters.Glyph")));
            this.btnExporters.Id = 5;
            this.btnExporters.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnExporters.LargeGlyph")));
            this.btnExporters.Name = "btnExporters";
            this.btnExporters.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExporters_ItemClick);
            // 
            // btnProducers
            // 
            this.btnProducers.Caption = "Productores";
            this.btnProducers.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProducers.Glyph")));
            this.btnProducers.Id = 11;
            this.btnProducers.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnProducers.LargeGlyph")));
            this.btnProducers.Name = "btnProducers";
            this.btnProducers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProducers_ItemClick);
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.btnOP3C);
            this.ribbonPageGroup5.ItemLinks.Add(this.btnThirdOp);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            // 
            // btnOP3C
            // 
            this.btnOP3C.Caption = "Operadores de un tercer país";
            this.btnOP3C.Glyph = ((System.Drawing.Image)(resources.GetObject("btnOP3C.Glyph")));
            this.btnOP3C.Id = 7;
            this.btnOP3C.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnOP3C.LargeGlyph")));
            this.btnOP3C.Name = "btnOP3C";
            this.btnOP3C.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOP3C_ItemClick);
            // 
            // btnThirdOp
            // 
            this.btnThirdOp.Caption = "Terceros operadores";
            this.btnThirdOp.Glyph = ((System.Drawing.Image)(resources.GetObject("btnThirdOp.Glyph")));
            this.btnThirdOp.Id = 8;
            this.btnThirdOp.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnThirdOp.LargeGlyph")));
            this.btnThirdOp.Name = "btnThirdOp";
            this.btnThirdOp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnThirdOp_ItemClick);
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.btnConsignees);
            this.ribbonPageGroup6.ItemLinks.Add(this.btnRepresentatives);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            // 
            // btnConsignees
            // 
            this.btnConsignees.Caption = "Consignatarios";
            this.btnConsignees.Glyph = ((System.Drawing.Image)(resources.GetObject("btnConsignees.Glyph")));
            this.btnConsignees.Id = 6;
            this.btnConsignees.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnConsignees.LargeGlyph")));
            this.btnConsignees.Name = "btnConsignees";
            this.btnConsignees.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnConsignees_ItemClick);
            // 
            // btnRepresentatives
            // 
            this.btnRepresentatives.Caption = "Representantes";
            this.btnRepresentatives.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRepresentatives.Glyph")));
            this.btnRepresentatives.Id = 1;
            this.btnRepresentatives.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRepresentatives.LargeGlyph")));
            this.btnRepresentatives.Name = "btnRepresentatives";
            this.btnRepresentatives.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRepresentatives_ItemClick);
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Cámaras";
            this.barButtonItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.Glyph")));
            this.barButtonItem1.Id = 12;
            this.barButtonItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.LargeGlyph")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCamaras_Click);
            // 
            // ribbonPage3
            // 
            this.ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup7,
            this.ribbonPageGroup9});
            this.ribbonPage3.Name = "ribbonPage3";
            this.ribbonPage3.Text = "Inicio";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.btnGenerarCOD);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnFirmarCOD);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnGenerarDJ);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            // 
            // btnGenerarCOD
            // 
            this.btnGenerarCOD.Caption = "Generar COD";
            this.btnGenerarCOD.Glyph = ((System.Drawing.Image)(resources.GetObject("btnGenerarCOD.Glyph")));
            this.btnGenerarCOD.Id = 1;
            this.btnGenerarCOD.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnGenerarCOD.LargeGlyph")));
            this.btnGenerarCOD.Name = "btnGenerarCOD";
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem1.Text = "Generar COD";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Los artículos seleccionados pasarán a la generación de un COD para el acuerdo seleccionado.";
            toolTipTitleItem2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            toolTipTitleItem2.Appearance.Options.UseImage = true;
            toolTipTitleItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolTipTitleItem2.Image")));
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "No olvide seleccionar un acuerdo.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.btnGenerarCOD.SuperTip = superToolTip1;
            this.btnGenerarCOD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenerarCOD_Click);
            // 
            // btnFirmarCOD
            // 
            this.btnFirmarCOD.Caption = "Firmar COD";
            this.btnFirmarCOD.Glyph = ((System.Drawing.Image)(resources.GetObject("btnFirmarCOD.Glyph")));
            this.btnFirmarCOD.Id = 3;
            this.btnFirmarCOD.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnFirmarCOD.LargeGlyph")));
            this.btnFirmarCOD.Name = "btnFirmarCOD";
            toolTipTitleItem3.Text = "Firmar COD.";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Se abrirá un diálogo para la firma de un archivo XML existente.";
            toolTipTitleItem4.Appearance.Image = global::CertificadoOrigenDigital.Properties.Resources.usbpendrive_unmount;
            toolTipTitleItem4.Appearance.Options.UseImage = true;
            toolTipTitleItem4.Image = global::CertificadoOrigenDigital.Properties.Resources.usbpendrive_unmount;
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "Puede que necesite su token para firmar digitalmente el COD.";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.btnFirmarCOD.SuperTip = superToolTip2;
            this.btnFirmarCOD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFirmarCOD_ItemClick);
            // 
            // btnGenerarDJ
            // 
            this.btnGenerarDJ.Caption = "Generar DJ";
            this.btnGenerarDJ.Glyph = ((System.Drawing.Image)(resources.GetObject("btnGenerarDJ.Glyph")));
            this.btnGenerarDJ.Id = 2;
            this.btnGenerarDJ.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnGenerarDJ.LargeGlyph")));
            this.btnGenerarDJ.Name = "btnGenerarDJ";
            toolTipTitleItem5.Text = "Generar DJ.";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Los artículos seleccionados pasarán a un formulario para la generación de la Declaración Jurada.";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnGenerarDJ.SuperTip = superToolTip3;
            this.btnGenerarDJ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenerarDJ_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Regenerar COD";
            this.barButtonItem2.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.Glyph")));
            this.barButtonItem2.Id = 13;
            this.barButtonItem2.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.LargeGlyph")));
            this.barButtonItem2.Name = "barButtonItem2";
            toolTipTitleItem6.Text = "Regenerar COD.";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Recuperar información relacionada con un COD generado anteriormente.";
            superToolTip4.Items.Add(toolTipTitleItem6);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItem2.SuperTip = superToolTip4;
            this.barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.cboFormulariosAcuerdos);
            this.ribbonPageGroup3.ItemLinks.Add(this.cboXsd);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            // 
            // cboFormulariosAcuerdos
            // 
            this.cboFormulariosAcuerdos.Caption = "Acuerdos/Formularios";
            this.cboFormulariosAcuerdos.Edit = this.repositoryItemLookUpEdit1;
            this.cboFormulariosAcuerdos.EditWidth = 100;
            this.cboFormulariosAcuerdos.Glyph = ((System.Drawing.Image)(resources.GetObject("cboFormulariosAcuerdos.Glyph")));
            this.cboFormulariosAcuerdos.Id = 10;
            this.cboFormulariosAcuerdos.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("cboFormulariosAcuerdos.LargeGlyph")));
            this.cboFormulariosAcuerdos.Name = "cboFormulariosAcuerdos";
            toolTipTitleItem7.Text = "Acuerdos/Formularios disponibles.";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "La selección de este combo determinará el tipo de acuerdo para el que se generará el archivo XML COD.";
            toolTipTitleItem8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            toolTipTitleItem8.Appearance.Options.UseImage = true;
            toolTipTitleItem8.Image = ((System.Drawing.Image)(resources.GetObject("toolTipTitleItem8.Image")));
            toolTipTitleItem8.LeftIndent = 6;
            toolTipTitleItem8.Text = "Sólo se muestran los aplicables para el país de destino de las mercaderías.";
            superToolTip5.Items.Add(toolTipTitleItem7);
            superToolTip5.Items.Add(toolTipItem5);
            superToolTip5.Items.Add(toolTipSeparatorItem3);
            superToolTip5.Items.Add(toolTipTitleItem8);
            this.cboFormulariosAcuerdos.SuperTip = superToolTip5;
            this.cboFormulariosAcuerdos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cboFormulariosAcuerdos_ItemClick);
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AcceptEditorTextAsNewValue = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DropDownRows = 10;
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.repositoryItemLookUpEdit1.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.repositoryItemLookUpEdit1.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.repositoryItemLookUpEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // cboXsd
            // 
            this.cboXsd.Caption = "Versión del COD";
            this.cboXsd.Edit = this.repositoryItemComboBox2;
            this.cboXsd.EditWidth = 150;
            this.cboXsd.Id = 17;
            this.cboXsd.Name = "cboXsd";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.btnBuscarInterno);
            this.ribbonPageGroup7.ItemLinks.Add(this.cboCriteriosEspeciales);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.ShowCaptionButton = false;
            // 
            // btnBuscarInterno
            // 
            this.btnBuscarInterno.Caption = "Buscar Interno";
            this.btnBuscarInterno.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBuscarInterno.Glyph")));
            this.btnBuscarInterno.Id = 9;
            this.btnBuscarInterno.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnBuscarInterno.LargeGlyph")));
            this.btnBuscarInterno.Name = "btnBuscarInterno";
            toolTipTitleItem9.Text = "Buscar internos.";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Sólo se mostrarán aquellos cuyo país de destino esté homologado para el COD.";
            toolTipTitleItem10.LeftIndent = 6;
            toolTipTitleItem10.Text = "El estado de las mercaderías debe ser 1 (\"NUEVO SIN USO ARGENTINO\").";
            superToolTip6.Items.Add(toolTipTitleItem9);
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip6.Items.Add(toolTipSeparatorItem4);
            superToolTip6.Items.Add(toolTipTitleItem10);
            this.btnBuscarInterno.SuperTip = superToolTip6;
            this.btnBuscarInterno.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBuscarInterno_ItemClick);
            // 
            // cboCriteriosEspeciales
            // 
            this.cboCriteriosEspeciales.Caption = "Agrupar por...";
            this.cboCriteriosEspeciales.Edit = this.repoGroupChecks;
            this.cboCriteriosEspeciales.EditWidth = 80;
            this.cboCriteriosEspeciales.Glyph = ((System.Drawing.Image)(resources.GetObject("cboCriteriosEspeciales.Glyph")));
            this.cboCriteriosEspeciales.Id = 10;
            this.cboCriteriosEspeciales.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("cboCriteriosEspeciales.LargeGlyph")));
            this.cboCriteriosEspeciales.Name = "cboCriteriosEspeciales";
            toolTipTitleItem11.Text = "Criterios de agrupación.";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Permite aplicar criterios específicos, como agrupar los artículos por NCM o generar un COD por factura.";
            toolTipTitleItem12.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            toolTipTitleItem12.Appearance.Options.UseImage = true;
            toolTipTitleItem12.Image = ((System.Drawing.Image)(resources.GetObject("toolTipTitleItem12.Image")));
            toolTipTitleItem12.LeftIndent = 6;
            toolTipTitleItem12.Text = "Al agrupar, las cantidades se sumarán, y los artículos pasarán agrupados a la generación de COD/DJ.";
            superToolTip7.Items.Add(toolTipTitleItem11);
            superToolTip7.Items.Add(toolTipItem7);
            superToolTip7.Items.Add(toolTipSeparatorItem5);
            superToolTip7.Items.Add(toolTipTitleItem12);
            this.cboCriteriosEspeciales.SuperTip = superToolTip7;
            this.cboCriteriosEspeciales.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cboCriteriosEspeciales_ItemClick);
            // 
            // repoGroupChecks
            // 
            this.repoGroupChecks.AllowMultiSelect = true;
            this.repoGroupChecks.AutoHeight = false;
            this.repoGroupChecks.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "Agrupar", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), true)});
            this.repoGroupChecks.EditValueType = DevExpress.XtraEditors.Repository.EditValueTypeCollection.List;
            this.repoGroupChecks.Name = "repoGroupChecks";
            this.repoGroupChecks.EditValueChanged += new System.EventHandler(this.repoGroupChecks_EditValueChanged);
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.ItemLinks.Add(this.btnHelp);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnConfiguracion);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            // 
            // btnHelp
            // 
            this.btnHelp.Caption = "Manual";
            this.btnHelp.Glyph = ((System.Drawing.Image)(resources.GetObject("btnHelp.Glyph")));
            this.btnHelp.Id = 14;
            this.btnHelp.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnHelp.LargeGlyph")));
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelp_ItemClick);
            // 
            // btnConfiguracion
            // 
            this.btnConfiguracion.Caption = "Configuración";
            this.btnConfiguracion.Glyph = ((System.Drawing.Image)(resources.GetObject("btnConfiguracion.Glyph")));
            this.btnConfiguracion.Id = 15;
            this.btnConfiguracion.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnConfiguracion.LargeGlyph")));
            this.btnConfiguracion.Name = "btnConfiguracion";
            this.btnConfiguracion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnConfiguracion_ItemClick);
            // 
            // ribbCtrl
            // 
            this.ribbCtrl.BackColor = System.Drawing.Color.White;
            this.ribbCtrl.Enabled = false;
            this.ribbCtrl.ExpandCollapseItem.Id = 0;
            this.ribbCtrl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbCtrl.ExpandCollapseItem,
            this.btnGenerarCOD,
            this.btnImporters,
            this.btnExporters,
            this.btnConsignees,
            this.btnOP3C,
            this.btnThirdOp,
            this.btnBuscarInterno,
            this.cboFormulariosAcuerdos,
            this.btnProducers,
            this.btnRepresentatives,
            this.btnGenerarDJ,
            this.btnFirmarCOD,
            this.cboCriteriosEspeciales,
            this.barButtonItem1,
            this.barButtonItem2,
            this.btnHelp,
            this.btnConfiguracion,
            this.cboXsd});
            this.ribbCtrl.Location = new System.Drawing.Point(0, 0);
            this.ribbCtrl.MaxItemId = 18;
            this.ribbCtrl.Name = "ribbCtrl";
            this.ribbCtrl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage3,
            this.ribbonEntities});
            this.ribbCtrl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemComboBox1,
            this.repoGroupChecks,
            this.repositoryItemComboBox2});
            this.ribbCtrl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbCtrl.ShowToolbarCustomizeItem = false;
            this.ribbCtrl.Size = new System.Drawing.Size(920, 116);
            this.ribbCtrl.Toolbar.ShowCustomizeItem = false;
            this.ribbCtrl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // gridControlSubitems
            // 
            this.gridControlSubitems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSubitems.Location = new System.Drawing.Point(0, 116);
            this.gridControlSubitems.MainView = this.gridViewSubitems;
            this.gridControlSubitems.MenuManager = this.ribbCtrl;
            this.gridControlSubitems.Name = "gridControlSubitems";
            this.gridControlSubitems.Size = new System.Drawing.Size(920, 518);
            this.gridControlSubitems.TabIndex = 13;
            this.gridControlSubitems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSubitems});
            // 
            // gridViewSubitems
            // 
            this.gridViewSubitems.GridControl = this.gridControlSubitems;
            this.gridViewSubitems.Name = "gridViewSubitems";
            this.gridViewSubitems.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.gridViewSubitems.OptionsFind.AlwaysVisible = true;
            this.gridViewSubitems.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.gridViewSubitems.OptionsPrint.EnableAppearanceOddRow = true;
            this.gridViewSubitems.OptionsSelection.MultiSelect = true;
            this.gridViewSubitems.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewSubitems.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewSubitems.OptionsView.ShowAutoFilterRow = true;
            this.gridViewSubitems.EndSorting += new System.EventHandler(this.gridViewSubitems_EndSorting);
            this.gridViewSubitems.EndGrouping += new System.EventHandler(this.gridViewSubitems_EndGrouping);
            this.gridViewSubitems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewSubitems_MouseUp);
            this.gridViewSubitems.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewSubitems_ValidatingEditor);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(920, 634);
            this.Controls.Add(this.gridControlSubitems);
            this.Controls.Add(this.ribbCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "Certificado de origen digital";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoGroupChecks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSubitems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSubitems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonEntities;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem btnImporters;
        private DevExpress.XtraBars.BarButtonItem btnExporters;
        private DevExpress.XtraBars.BarButtonItem btnProducers;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem btnOP3C;
        private DevExpress.XtraBars.BarButtonItem btnThirdOp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem btnConsignees;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem btnGenerarCOD;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarEditItem cboFormulariosAcuerdos;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.BarButtonItem btnBuscarInterno;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbCtrl;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraBars.BarButtonItem btnRepresentatives;
        private DevExpress.XtraBars.BarButtonItem btnGenerarDJ;
        private DevExpress.XtraBars.BarButtonItem btnFirmarCOD;
        private DevExpress.XtraGrid.GridControl gridControlSubitems;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSubitems;
        private DevExpress.XtraBars.BarEditItem cboCriteriosEspeciales;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repoGroupChecks;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.BarButtonItem btnHelp;
        private DevExpress.XtraBars.BarButtonItem btnConfiguracion;
        private DevExpress.XtraBars.BarEditItem cboXsd;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
    }
}
