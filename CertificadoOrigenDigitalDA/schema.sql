-- Esquema de CertificadoOrigenDigital para MariaDB (idempotente; lo carga db.sh como root).
-- VELVANOR: la base del ERP (la que nombra el "Initial Catalog" de la conexión INTERNOS).
-- COD: las tablas propias del COD. Columnas con el nombre de las propiedades de cada entidad.

CREATE DATABASE IF NOT EXISTS VELVANOR CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS COD CHARACTER SET utf8mb4;

CREATE USER IF NOT EXISTS 'cod'@'localhost' IDENTIFIED BY 'cod-2000';
CREATE USER IF NOT EXISTS 'cod'@'127.0.0.1' IDENTIFIED BY 'cod-2000';
GRANT ALL ON VELVANOR.* TO 'cod'@'localhost', 'cod'@'127.0.0.1';
GRANT ALL ON COD.* TO 'cod'@'localhost', 'cod'@'127.0.0.1';

USE VELVANOR;

CREATE TABLE IF NOT EXISTS caratulas (
  interno VARCHAR(20) PRIMARY KEY,
  fecha DATETIME NULL,
  cuitcliente VARCHAR(20),
  idpaisdestino VARCHAR(10),
  DCPaisDestino VARCHAR(10),
  DCEstMerc VARCHAR(5),
  DCforzarEstMerc VARCHAR(1),
  DCPaisOrigen VARCHAR(10),
  DCForzarPaisOrigen VARCHAR(1),
  fobcoddivisas VARCHAR(5)
);

CREATE TABLE IF NOT EXISTS subitems (
  Interno VARCHAR(20) NOT NULL,
  NroItem INT NOT NULL,
  Incluir TINYINT(1) NOT NULL DEFAULT 0,
  IdArticulo VARCHAR(50),
  IdCatalogo VARCHAR(50),
  Descripcion VARCHAR(500),
  NCM VARCHAR(20),
  NALADISA VARCHAR(20),
  CStatist VARCHAR(10),
  IDNormasOrigenNCM VARCHAR(20),
  IDNormasOrigenNALADISA VARCHAR(20),
  IdUnidad VARCHAR(10),
  Cantidad DECIMAL(18,4),
  FOB DECIMAL(18,2),
  IdPais VARCHAR(10),
  EstadoMerc VARCHAR(5),
  FacturaNro VARCHAR(30),
  PRIMARY KEY (Interno, NroItem)
);

CREATE TABLE IF NOT EXISTS facturas (
  Interno VARCHAR(20) NOT NULL,
  FACTURA VARCHAR(30) NOT NULL,
  PRIMARY KEY (Interno, FACTURA)
);

CREATE TABLE IF NOT EXISTS paises (
  IDPaisMaria VARCHAR(10) PRIMARY KEY,
  CountryName VARCHAR(100),
  Country VARCHAR(30),
  Homologado TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS provincias (
  id VARCHAR(10) PRIMARY KEY,
  descripcion VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS unidades (
  id VARCHAR(10) PRIMARY KEY,
  simple VARCHAR(20),
  descripcion VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS COD_DescripcionNormasOrigen (
  IDSintia VARCHAR(20) PRIMARY KEY,
  REQUISITO VARCHAR(500),
  DESCRIPCION TEXT
);

CREATE TABLE IF NOT EXISTS NCM (
  NCM VARCHAR(20) PRIMARY KEY,
  Descripcion VARCHAR(500)
);

USE COD;

CREATE TABLE IF NOT EXISTS Camara (
  IDCamara INT AUTO_INCREMENT PRIMARY KEY,
  Nombre VARCHAR(200),
  VersionDJ VARCHAR(20),
  Opcion INT NOT NULL DEFAULT 0,
  RequiereFirma TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS TipoCertificado (
  COD_IdDescripcionTipoCertificadoOrigen VARCHAR(20) PRIMARY KEY,
  COD_DescripcionTipoCertificadoOrigen VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS Transporte (
  ID_Transporte INT PRIMARY KEY,
  TRANSPORTE VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS FormularioInput (
  id_formularioInput VARCHAR(50) PRIMARY KEY,
  pagina VARCHAR(50),
  activo INT NOT NULL DEFAULT 1,
  visible INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Formulario (
  Name VARCHAR(20) PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS Agreement (
  AgreementAcronym VARCHAR(20) PRIMARY KEY,
  AgreementName VARCHAR(300)
);

CREATE TABLE IF NOT EXISTS FormAcuerdoPais (
  Formulario VARCHAR(20) NOT NULL,
  AgreementAcronym VARCHAR(20) NOT NULL,
  Country VARCHAR(30) NOT NULL,
  PRIMARY KEY (Formulario, AgreementAcronym, Country)
);

CREATE TABLE IF NOT EXISTS Exporter (
  IDExportador INT AUTO_INCREMENT PRIMARY KEY,
  ExporterBusinessName VARCHAR(300),
  ExporterTaxIdentification VARCHAR(50),
  ExporterAddress VARCHAR(300),
  ExporterCity VARCHAR(100),
  ExporterLocality VARCHAR(100),
  ExporterCountry VARCHAR(30),
  ExporterTelephone VARCHAR(50),
  ExporterFax VARCHAR(50),
  ExporterEmail VARCHAR(100),
  ExporterURL VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS Importer (
  IDImportador INT AUTO_INCREMENT PRIMARY KEY,
  ImporterBusinessName VARCHAR(300),
  ImporterTaxIdentification VARCHAR(50),
  ImporterAddress VARCHAR(300),
  ImporterCity VARCHAR(100),
  ImporterLocality VARCHAR(100),
  ImporterCountry VARCHAR(30),
  ImporterTelephone VARCHAR(50),
  ImporterFax VARCHAR(50),
  ImporterEmail VARCHAR(100),
  ImporterURL VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS Consignee (
  IDConsignatario INT AUTO_INCREMENT PRIMARY KEY,
  ConsigneeBusinessName VARCHAR(300),
  ConsigneeAddress VARCHAR(300),
  ConsigneeCity VARCHAR(100),
  ConsigneeCountry VARCHAR(30)
);

CREATE TABLE IF NOT EXISTS Producer (
  IDProductor INT AUTO_INCREMENT PRIMARY KEY,
  IDCOD INT NULL,
  ProducerBusinessName VARCHAR(300),
  ProducerTaxIdentification VARCHAR(50),
  ProducerAddress VARCHAR(300),
  ProducerCity VARCHAR(100),
  ProducerCountry VARCHAR(30),
  ProducerTelephone VARCHAR(50),
  ProducerFax VARCHAR(50),
  ProducerEmail VARCHAR(100),
  ProducerURL VARCHAR(200),
  ProducerConfidenciality VARCHAR(20),
  ProducerExporter VARCHAR(20),
  KEY (IDCOD)
);

CREATE TABLE IF NOT EXISTS Representative (
  IDRepresentanteLegal INT AUTO_INCREMENT PRIMARY KEY,
  RepresentativeBusinessName VARCHAR(300),
  RepresentativeSubmitterName VARCHAR(200),
  RepresentativeSubmitterTitle VARCHAR(200),
  RepresentativeCountry VARCHAR(30),
  RepresentativeTelephone VARCHAR(50),
  RepresentativeFax VARCHAR(50),
  RepresentativeEmail VARCHAR(100),
  RepresentativeURL VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS OP3C (
  IDOperadorTercerPais INT AUTO_INCREMENT PRIMARY KEY,
  Op3cBusinessName VARCHAR(300),
  Op3cAddress VARCHAR(300),
  Op3cCountry VARCHAR(30)
);

CREATE TABLE IF NOT EXISTS ThirdOp (
  IDTercerOperador INT AUTO_INCREMENT PRIMARY KEY,
  ThirdOpBusinessName VARCHAR(300),
  ThirdOpAddress VARCHAR(300),
  ThirdOpCountry VARCHAR(30),
  ThirdOpInvoiceNo VARCHAR(50),
  ThirdOpInvoiceDate VARCHAR(40),
  ThirdOpStatement VARCHAR(10)
);

CREATE TABLE IF NOT EXISTS BASE (
  IDCOD INT AUTO_INCREMENT PRIMARY KEY,
  Interno VARCHAR(20),
  NombreFormulario VARCHAR(20),
  CODVer VARCHAR(20),
  CODSubmitterType VARCHAR(20),
  AgreementAcronym VARCHAR(20),
  CertificateInitialDate DATETIME NULL,
  CertificateFinalDate DATETIME NULL,
  ProducerQty VARCHAR(10),
  InvoiceQty VARCHAR(10),
  GoodsQty VARCHAR(10),
  TransportPortOfLoading VARCHAR(200),
  TransportMeans VARCHAR(100),
  TransportCountryDestination VARCHAR(30),
  CountryOfOrigin VARCHAR(30),
  DeclarationDate DATETIME NULL,
  DeclarationRequestNo VARCHAR(20),
  FechaDeCreacion DATETIME NULL,
  IDExportador VARCHAR(20),
  IDImportador VARCHAR(20),
  IDConsignatario VARCHAR(20),
  IDRepresentanteLegal VARCHAR(20),
  IDCamara VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS Invoice (
  IDInvoice INT AUTO_INCREMENT PRIMARY KEY,
  IDCOD INT NULL,
  Interno VARCHAR(20),
  InvoiceNo VARCHAR(50),
  InvoiceDate DATETIME NULL,
  KEY (IDCOD)
);

CREATE TABLE IF NOT EXISTS Goods (
  IDGood INT AUTO_INCREMENT PRIMARY KEY,
  IDCOD INT NULL,
  Interno VARCHAR(20),
  IDArticulo VARCHAR(50),
  IDCatalogo VARCHAR(50),
  GoodsItemCode VARCHAR(20),
  GoodsItemName VARCHAR(500),
  GoodsItemMeasureUnit VARCHAR(20),
  GoodsItemWeightAmount DECIMAL(18,4),
  GoodsItemValue DECIMAL(18,2),
  GoodsItemFOB DECIMAL(18,2),
  GoodsItemOriginRules VARCHAR(500),
  GoodsItemRVC VARCHAR(10),
  GoodsItemOtherInstances VARCHAR(10),
  GoodsItemSeriesNo VARCHAR(50),
  GoodsProducerOrderNo VARCHAR(50),
  GoodsDeclarationNumber VARCHAR(50),
  GoodsDeclarationDate DATETIME NULL,
  InvoiceNo VARCHAR(50),
  InvoiceDate DATETIME NULL,
  KEY (IDCOD)
);

CREATE TABLE IF NOT EXISTS DJProductosProducto (
  ProductoCodigo VARCHAR(50) PRIMARY KEY,
  ProductoNCM VARCHAR(20),
  ProductoDenominacion VARCHAR(500),
  ProductoFOB DECIMAL(18,2),
  ProductoQty DECIMAL(18,4),
  ProductoUM VARCHAR(20),
  ProductoDomicilioPlantaIndustrial VARCHAR(300),
  ProductoProcesoProductivo TEXT
);

CREATE TABLE IF NOT EXISTS DJProductosProductoMaterialA (
  ProductoCodigo VARCHAR(50) NOT NULL,
  MaterialNCM VARCHAR(20),
  MaterialDenominacion VARCHAR(500),
  MaterialPais VARCHAR(30),
  MaterialValor DECIMAL(18,2),
  KEY (ProductoCodigo)
);

CREATE TABLE IF NOT EXISTS DJProductosProductoMaterialB LIKE DJProductosProductoMaterialA;
CREATE TABLE IF NOT EXISTS DJProductosProductoMaterialC LIKE DJProductosProductoMaterialA;
