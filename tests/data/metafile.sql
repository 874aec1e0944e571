-- Sample edits metafile: sqlite3 sample.smf < metafile.sql
CREATE TABLE EE_Agencies(PKey INTEGER PRIMARY KEY, AdminCode TEXT);
CREATE TABLE EE_Layouts(PKey INTEGER PRIMARY KEY, LayoutTag TEXT, LayoutName TEXT, AgencyPKey INTEGER);
CREATE TABLE EE_Fields(PKey INTEGER PRIMARY KEY, FieldName TEXT, FieldNumber INTEGER, DataType TEXT, FieldLength INTEGER);
CREATE TABLE EE_LayoutFieldsPivot(LayoutPKey INTEGER, FieldPKey INTEGER, StartPos INTEGER);
CREATE TABLE EE_EditSets(PKey INTEGER PRIMARY KEY, EditSetTag TEXT, EditSetName TEXT, AgencyPKey INTEGER);
CREATE TABLE EE_Edits(PKey INTEGER PRIMARY KEY, EditTag TEXT, EditName TEXT, AgencyPKey INTEGER, LastModDate TEXT, MessagePKey INTEGER, Description TEXT, AdminNotes TEXT, EditLogic TEXT);
CREATE TABLE EE_EditSetEditsPivot(EditSetPKey INTEGER, EditPKey INTEGER);
CREATE TABLE EE_EditFieldsPivot(EditPKey INTEGER, FieldPKey INTEGER, FieldOrder INTEGER);
CREATE TABLE EE_Messages(PKey INTEGER PRIMARY KEY, Message TEXT);
CREATE TABLE EE_EditMessagesPivot(EditPKey INTEGER, MessagePKey INTEGER, EditsFunc TEXT);
INSERT INTO EE_Agencies VALUES (1,'NAACCR'),(2,'COC');
INSERT INTO EE_Layouts VALUES (1,'NAACCR_18A','NAACCR 18 Abstract',1),(2,'NAACCR_18I','NAACCR 18 Incidence',1);
INSERT INTO EE_Fields VALUES
 (1,'Record Type',10,'A',1),(2,'NAACCR Record Version',50,'A',3),(3,'Registry ID',40,'A',10),
 (4,'Patient ID Number',20,'N',8),(5,'Sex',220,'A',1),(6,'Date of Birth',240,'D',8),
 (7,'Tumor Record Number',60,'N',2),(8,'Primary Site',400,'A',4),(9,'Date of Diagnosis',390,'D',8),
 (10,'Behavior Code ICD-O-3',523,'N',1),(11,'Age at Diagnosis',230,'N',3);
INSERT INTO EE_LayoutFieldsPivot VALUES
 (1,1,1),(1,2,2),(1,3,5),(1,4,15),(1,5,23),(1,6,24),(1,7,32),(1,8,34),(1,9,38),(1,10,46),(1,11,47),
 (2,1,1),(2,2,2),(2,5,5),(2,8,6);
INSERT INTO EE_EditSets VALUES (1,'ES_TUM','Tumor Edits',1),(2,'ES_PAT','Patient Edits',1);
INSERT INTO EE_Messages VALUES (1,'Sex must not be blank'),(2,'Primary Site and Date of Diagnosis must not be blank'),
 (3,'Date of Birth must not be blank'),(4,'Behavior Code must not be blank'),(5,'Obsolete message');
INSERT INTO EE_Edits VALUES
 (1,'N0001','Sex (NAACCR)',1,'20180101',1,'Checks that Sex is coded.','Admin note one','if (INLIST(#S"Sex", " ")) return FAIL;'),
 (2,'N0002','Primary Site, Date of Diagnosis (NAACCR)',1,'20180215',2,'Checks site and diagnosis date.','','return PASS;'),
 (3,'N0003','Date of Birth (NAACCR)',1,'20170630',3,'Checks the birth date.','','return PASS;'),
 (4,'C0004','Behavior Code (COC)',2,'20190301',4,'Checks the behavior code.','COC only','return PASS;');
INSERT INTO EE_EditSetEditsPivot VALUES (1,1),(1,2),(1,4),(2,1),(2,3);
INSERT INTO EE_EditFieldsPivot VALUES (1,5,1),(2,8,1),(2,9,2),(3,6,1),(4,10,1);
INSERT INTO EE_EditMessagesPivot VALUES (1,1,'E'),(2,2,'E'),(3,3,'E'),(4,4,'E'),(2,5,'D');
