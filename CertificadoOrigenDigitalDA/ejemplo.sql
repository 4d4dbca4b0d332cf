-- Datos de ejemplo del README: el interno 1001 (destino Chile, dos facturas) y lo que hace falta
-- para generar su COD por el formulario F35 del ACE 35. Se carga con: mysql -uroot < CertificadoOrigenDigitalDA/ejemplo.sql
REPLACE INTO VELVANOR.paises VALUES ('CL', 'Chile', 'CHILE', 1);
REPLACE INTO VELVANOR.provincias VALUES ('AR', 'Argentina');
REPLACE INTO VELVANOR.unidades VALUES ('KG', 'KG', 'Kilogramo');
REPLACE INTO VELVANOR.COD_DescripcionNormasOrigen VALUES ('A3A', 'Art. 3 a)', ''), ('A3B', 'Art. 3 b)', '');
REPLACE INTO COD.Formulario VALUES ('F35');
REPLACE INTO COD.Agreement VALUES ('ACE35', 'ACE 35');
REPLACE INTO COD.FormAcuerdoPais VALUES ('F35', 'ACE35', 'CHILE');
DELETE FROM VELVANOR.subitems WHERE Interno = '1001';
DELETE FROM VELVANOR.facturas WHERE Interno = '1001';
DELETE FROM VELVANOR.caratulas WHERE interno = '1001';
INSERT INTO VELVANOR.caratulas (interno, fecha, idpaisdestino, DCPaisDestino, DCEstMerc, DCPaisOrigen, fobcoddivisas) VALUES ('1001', NOW(), 'CL', 'CL', '1', 'AR', 'DOL');
INSERT INTO VELVANOR.facturas VALUES ('1001', 'A-0001'), ('1001', 'A-0002');
INSERT INTO VELVANOR.subitems (Interno, NroItem, Descripcion, NCM, IDNormasOrigenNCM, IdUnidad, Cantidad, FOB, IdPais, EstadoMerc, FacturaNro) VALUES
 ('1001', 1, 'Tornillos', '7318.15', 'A3A', 'KG', 10, 100, 'AR', '1', 'A-0001'),
 ('1001', 2, 'Tuercas', '7318.16', 'A3A', 'KG', 5, 40, 'AR', '1', 'A-0002');
INSERT INTO COD.Camara (Nombre, VersionDJ, Opcion, RequiereFirma)
 SELECT 'Cámara de ejemplo', '1.8.2.4', 0, 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM COD.Camara WHERE Nombre = 'Cámara de ejemplo');
