/*
 * Fills a FormularioPost for a certificate form according to its form name. CrearFormulario stores
 * the incoming form, the Interno and the CodVer in instance state, then dispatches on
 * formulario.formulario.Name to one Formulario method. That method copies CodVer and the
 * agreement's name and acronym onto the form, loads the party lists it needs through
 * Aux.GetEntityList, passes Goods to GetGoodsName and stamps a UTC declaration date. The
 * Formulario methods read FormPost and _CodVer instead of taking arguments, so CrearFormulario has
 * to run first. Each one edits and returns that same FormPost, and some also write a fixed
 * affidavit text.
 */
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalLib;
using CertificadoOrigenDigitalModel.Entidades;
using System;
using System.Collections.Generic;

namespace CertificadoOrigenDigital.Auxiliares
{
    /// <summary>
    /// Modifica el formulario base para adaptarlo a los requerimientos del usuario
    /// 
    /// Nunca utilizar el Interno de la Entidad FormPost, usar siempre la propiedad Interno
    /// </summary>
    public class PreparaFormulario
    {
        /// <summary>
        /// Replaced by the argument of CrearFormulario. Every Formulario method edits this instance
        /// in place and returns it, so the caller's object and the returned one are the same
        /// reference.
        /// </summary>
        public FormularioPost FormPost { get; set; } = new FormularioPost();
        /// <summary>
        /// Used by each Formulario method to fill a party list. GetEntityList receives a fresh
        /// data-access object together with an empty entity of the matching type, for example
        /// ExporterDA with Exporter.
        /// </summary>
        public AuxiliaresForms Aux { get; set; } = new AuxiliaresForms();

        /// <summary>
        /// Assigned by CrearFormulario from its Interno argument, at the same moment that value is
        /// logged.
        /// </summary>
        public string Interno { get; set; }



        bool GroupedByNCM;

        /// <summary>
        /// Carries CodVer from CrearFormulario to the dispatched Formulario method, which copies it
        /// into FormPost.CODVer. It keeps the value of the last CrearFormulario call, so calling a
        /// Formulario method on its own reuses that value.
        /// </summary>
        private string _CodVer;

        /// <summary>
        /// Crea un FormularioPost y sus elementos según sea requerimientos del formulario
        /// </summary>
        /// <param name="formulario">Entity FormularioPost con sus campos en blanco</param>
        /// <param name="Interno">Nuevo Interno</param>
        /// <returns>FormularioPost con todos los campos creados</returns>
        public FormularioPost CrearFormulario(FormularioPost formulario, string Interno, string CodVer)
        {
            // A failed argument check is reported as a non-fatal error and recorded through
            // Utils.setError. The method then goes on with the same arguments.
            try { GeneralUtils.CheckNullArgs(formulario, Interno); }
            catch (Exception ex) { AuxMessages.ReportError(ErrorsEnum.GenericNotFatal); Utils.setError(ex); }

            _CodVer = CodVer;

            Utils.Loguear($"Se recibió Interno {Interno} en CrearFormulario.");
            // Must be assigned before the switch, since the Formulario methods take no arguments
            // and reach the form only through FormPost.
            FormPost = formulario;
            this.Interno = Interno;

            Utils.Loguear($"Se preparará el FormularioPost {formulario.formulario.Name}");

            try
            {
                // Matching is exact and case-sensitive. A name with no case, such as "f6" or
                // "F99", falls through with no work done, so the form comes back with FormPost and
                // Interno set but without CODVer, party lists or declaration date.
                switch (formulario.formulario.Name)
                {
                    case ("R252"): FormularioR252(); break;

                    case ("F6"): FormularioF6(); break;

                    case ("F13"): FormularioF13(); break;
                    case ("F14"): FormularioF14(); break;

                    case ("F18"): FormularioF18(); break;

                    case ("F24"): FormularioF24(); break;

                    case ("F33"): FormularioF33(); break;

                    case ("F35"): FormularioF35(); break;

                    case ("F36"): FormularioF36(); break;

                    case ("F38"): FormularioF38(); break;

                    case ("F57"): FormularioF57(); break;
                    case ("F58"): FormularioF58(); break;

                    case ("F59"): FormularioF59(); break;

                    case ("F60"): FormularioF60(); break;

                    case ("F65"): FormularioF65(); break;

                    case ("F72"): FormularioF72(); break;


                };
            }
            catch (Exception ex) { Utils.setError(ex, "Error al CrearFormulario."); }


            // Returned even when the dispatched method threw, because the exception only goes to
            // Utils.setError. The form can then come back partly filled, for example with
            // Exporters loaded but Importers still as received.
            return FormPost;
        }
        /// <summary>
        /// R252 loads Consignees and OP3Cs but no ThirdOps, and sets no affidavit. Agreement name
        /// and acronym are read from FormPost.agreement, so the form has to arrive with that object
        /// already filled.
        /// </summary>
        public FormularioPost FormularioR252()
        {
            FormPost.CODVer = _CodVer;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.Consignees = Aux.GetEntityList(new ConsigneeDA(), new Consignee());

            // GetGoodsName returns nothing, so descriptions reach the form only through changes
            // made to the items of the passed list.
            GetGoodsName(FormPost.Goods);

            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.OP3Cs = Aux.GetEntityList(new OP3CDA(), new OP3C());

            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            // ToUniversalTime on the local current time gives the same instant as DateTime.UtcNow.
            // Every Formulario method stamps the date this way at the moment it runs.
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();
            return FormPost;
        }
        /// <summary>
        /// F6 is the only form that loads both ThirdOps and OP3Cs, and it writes no affidavit.
        /// </summary>
        public FormularioPost FormularioF6()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.ThirdOps = Aux.GetEntityList(new ThirdOpDA(), new ThirdOp());
            FormPost.OP3Cs = Aux.GetEntityList(new OP3CDA(), new OP3C());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();

            return FormPost;
        }


        /// <summary>
        /// F13 and F14 load only Exporters, Goods descriptions and Importers. The two differ from
        /// each other just in the agreement number at the end of the affidavit.
        /// </summary>
        public FormularioPost FormularioF13()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();

            // Overwrites whatever Affidavit the incoming form carried with this fixed text.
            FormPost.Affidavit = "Declaramos que los productos mencionados en el presente formulario fueron elaborados de acuerdo con las condiciones de origen establecidas en el Régimen de Origen MERCOSUR. A.C.E. N° 13.";


            return FormPost;
        }


        /// <summary>
        /// Same steps as F13; only the agreement number in the affidavit text changes.
        /// </summary>
        public FormularioPost FormularioF14()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();

            FormPost.Affidavit = "Declaramos que los productos mencionados en el presente formulario fueron elaborados de acuerdo con las condiciones de origen establecidas en el Régimen de Origen MERCOSUR. A.C.E. N° 14.";


            return FormPost;
        }


        /// <summary>
        /// Loads the same party lists as F35, namely Consignees and ThirdOps besides Exporters and
        /// Importers, and adds an affidavit that names no agreement number.
        /// </summary>
        public FormularioPost FormularioF18()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            FormPost.Consignees = Aux.GetEntityList(new ConsigneeDA(), new Consignee());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.ThirdOps = Aux.GetEntityList(new ThirdOpDA(), new ThirdOp());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();

            FormPost.Affidavit = "Declaramos que los productos mencionados en el presente formulario fueron elaborados de acuerdo con las condiciones de origen establecidas en el Régimen de Origen MERCOSUR.";

            return FormPost;
        }



        /// <summary>
        /// F24, F36, F38, F59, F65 and F72 run identical steps: Exporters, Goods descriptions,
        /// Importers and OP3Cs, with no affidavit. A change meant for all of them has to be
        /// repeated in each.
        /// </summary>
        public FormularioPost FormularioF24()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.OP3Cs = Aux.GetEntityList(new OP3CDA(), new OP3C());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();
            return FormPost;
        }

        /// <summary>
        /// F33 and F60 are the only forms that load Producers and Representatives. Both also load
        /// ThirdOps and write no affidavit.
        /// </summary>
        public FormularioPost FormularioF33()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            FormPost.Producers = Aux.GetEntityList(new ProducerDA(), new Producer());
            FormPost.Representatives = Aux.GetEntityList(new RepresentativeDA(), new Representative());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.ThirdOps = Aux.GetEntityList(new ThirdOpDA(), new ThirdOp());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();

            return FormPost;
        }


        /// <summary>
        /// Same party lists as F18 but leaves Affidavit as received.
        /// </summary>
        public FormularioPost FormularioF35()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            FormPost.Consignees = Aux.GetEntityList(new ConsigneeDA(), new Consignee());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.ThirdOps = Aux.GetEntityList(new ThirdOpDA(), new ThirdOp());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();
            return FormPost;
        }



        /// <summary>
        /// Identical to F24.
        /// </summary>
        public FormularioPost FormularioF36()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.OP3Cs = Aux.GetEntityList(new OP3CDA(), new OP3C());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();

            return FormPost;
        }

        /// <summary>
        /// Identical to F24.
        /// </summary>
        public FormularioPost FormularioF38()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.OP3Cs = Aux.GetEntityList(new OP3CDA(), new OP3C());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();
            return FormPost;
        }
        /// <summary>
        /// Same party lists as F58 (ThirdOps without OP3Cs), plus an affidavit naming agreement 57.
        /// </summary>
        public FormularioPost FormularioF57()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.ThirdOps = Aux.GetEntityList(new ThirdOpDA(), new ThirdOp());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();

            FormPost.Affidavit = "Declaramos que los productos mencionados en el presente formulario fueron elaborados de acuerdo con las condiciones de origen establecidas en el Régimen de Origen MERCOSUR. A.C.E. N° 57.";


            return FormPost;
        }

        /// <summary>
        /// Loads Exporters, Goods descriptions, Importers and ThirdOps, with no affidavit.
        /// </summary>
        public FormularioPost FormularioF58()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.ThirdOps = Aux.GetEntityList(new ThirdOpDA(), new ThirdOp());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();
            return FormPost;
        }

        /// <summary>
        /// Identical to F24.
        /// </summary>
        public FormularioPost FormularioF59()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.OP3Cs = Aux.GetEntityList(new OP3CDA(), new OP3C());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();
            return FormPost;
        }



        /// <summary>
        /// Identical to F33.
        /// </summary>
        public FormularioPost FormularioF60()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            FormPost.Producers = Aux.GetEntityList(new ProducerDA(), new Producer());
            FormPost.Representatives = Aux.GetEntityList(new RepresentativeDA(), new Representative());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.ThirdOps = Aux.GetEntityList(new ThirdOpDA(), new ThirdOp());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();

            return FormPost;
        }
        /// <summary>
        /// Identical to F24.
        /// </summary>
        public FormularioPost FormularioF65()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.OP3Cs = Aux.GetEntityList(new OP3CDA(), new OP3C());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();
            return FormPost;
        }



        /// <summary>
        /// Identical to F24.
        /// </summary>
        public FormularioPost FormularioF72()
        {

            FormPost.CODVer = _CodVer;
            FormPost.AgreementName = FormPost.agreement.AgreementName;
            FormPost.AgreementAcronym = FormPost.agreement.AgreementAcronym;
            FormPost.Exporters = Aux.GetEntityList(new ExporterDA(), new Exporter());
            GetGoodsName(FormPost.Goods);
            FormPost.Importers = Aux.GetEntityList(new ImporterDA(), new Importer());
            FormPost.OP3Cs = Aux.GetEntityList(new OP3CDA(), new OP3C());
            FormPost.DeclarationDate = DateTime.Now.ToUniversalTime();
            return FormPost;
        }






        /// <summary>
        /// Los subítems se toman uno por uno, sin agrupar por NCM.
        /// </summary>
        public void PrepSubitems()
        {
            // Only resets the flag; FormPost is not touched here.
            GroupedByNCM = false;
        }

        /// <summary>
        /// El FormPost empieza sin archivo generado; CrearXMLCOD deja en XMLPath el XML escrito.
        /// </summary>
        public void AddFormPostArchivos()
        {
            // Clears any path left on this FormPost by an earlier run.
            FormPost.XMLPath = null;
        }

        /// <summary>
        /// Obtiene las descripciones NCM de los Goods de la Entity FormularioPost
        /// </summary>
        /// <param name="goods">Items cuyas descripciones NCM se obtienen</param>

        public void GetGoodsName(List<Goods> goods)
        {
            // Passes the caller's list straight to the static GoodsDA.GetDescripcionesNCM, with no
            // copy made.
            GoodsDA.GetDescripcionesNCM(goods);
        }
    }
}
