-- Schema and seed of the demo database Data\HelpDesk.sdf (SQL Server Compact in the original,
-- SQLite behind the SqlServerCe stand-in here), built by the build from this file.
-- Demo login: demo / heslo.
-- Tables and columns are those the table classes declare; types are SQL Server Compact names
-- whose CLR type is the one the business getters unbox. Guids are lower-case text,
-- dates 'YYYY-MM-DD HH:MM:SS', booleans 0/1.

PRAGMA foreign_keys = ON;

BEGIN TRANSACTION;

-- ------------------------------------------------------------------------------------------
-- Logon, security and per-user settings (LanmeRel/Core/Data/Table*TableInfoBase.cs)
-- ------------------------------------------------------------------------------------------

-- TableiUserTableInfoBase; logon looks the row up by login_name (GetRowByUniqueKey).
CREATE TABLE administration_user (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_employee INT REFERENCES hd_employee (id),
    login_name NVARCHAR(32) NOT NULL UNIQUE,
    password NVARCHAR(44),
    disabled BIT,
    ad_authentication BIT,
    ad_domain NVARCHAR(32)
);

-- TableAdministrationRoleTableInfoBase; access_type flags: 1 Desktop, 2 TechnicianSection, 4 ManagerSection.
CREATE TABLE administration_role (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name NVARCHAR(20),
    description NVARCHAR(128),
    is_system BIT NOT NULL,
    is_administrator BIT NOT NULL,
    access_type SMALLINT
);

-- TableiUserRoleTableInfoBase
CREATE TABLE administration_user_role (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_user INT NOT NULL REFERENCES administration_user (id),
    id_role INT NOT NULL REFERENCES administration_role (id)
);

-- TableAdministrationPermissionTableInfoBase; a row is a granted right (never stored for administrator roles).
CREATE TABLE administration_permission (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_role INT NOT NULL REFERENCES administration_role (id),
    uid_object UNIQUEIDENTIFIER NOT NULL,
    action_number INT NOT NULL
);

-- ItemConfigurationAdministratorTableInfoBase; items are looked up by item_type.
CREATE TABLE configuration_administrator (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    item_type UNIQUEIDENTIFIER NOT NULL UNIQUE,
    item_value NTEXT
);

-- TableiConfigurationUserTableInfoBase
CREATE TABLE configuration_user (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_user INT REFERENCES administration_user (id),
    item_type UNIQUEIDENTIFIER,
    item_value NTEXT
);

-- TableSettingMainWindowTableInfoBase; one row per user (FindFirst by id_user).
CREATE TABLE setting_main_window (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_user INT NOT NULL UNIQUE REFERENCES administration_user (id),
    is_maximized BIT,
    height INT,
    width INT,
    location_x INT,
    location_y INT,
    navigation_panel_width INT
);

-- TableSettingGridTableInfoBase; one row per user and grid (FindFirst by id_user and uid_grid).
CREATE TABLE setting_grid (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_user INT NOT NULL REFERENCES administration_user (id),
    uid_grid UNIQUEIDENTIFIER NOT NULL,
    UNIQUE (id_user, uid_grid)
);

-- TableSettingGridColumnTableInfoBase
CREATE TABLE setting_grid_column (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_grid INT NOT NULL REFERENCES setting_grid (id),
    visible BIT,
    visible_index INT,
    absolute_index INT,
    width REAL,
    sort_order INT,
    sort_index INT
);

-- TableSettingFormTableInfoBase; one row per form and user.
CREATE TABLE setting_form (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    uid_ctrl UNIQUEIDENTIFIER,
    id_user INT REFERENCES administration_user (id),
    height INT,
    width INT,
    location_x INT,
    location_y INT,
    UNIQUE (uid_ctrl, id_user)
);

-- ------------------------------------------------------------------------------------------
-- Help-desk code lists (LanmeRel/HelpDesk/Data/*.cs)
-- ------------------------------------------------------------------------------------------

-- THdLocality; the code is the locality's unique text.
CREATE TABLE hd_locality (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    code NVARCHAR(3) UNIQUE,
    contact NVARCHAR(64)
);

-- EmployeeTable; zip_code is INT because Employee.ZipCode unboxes int? (the table class says string).
CREATE TABLE hd_employee (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_locality INT REFERENCES hd_locality (id),
    id_chief INT REFERENCES hd_employee (id),
    personal_number INT UNIQUE,
    name NVARCHAR(32),
    department NVARCHAR(32),
    address NVARCHAR(64),
    town NVARCHAR(32),
    zip_code INT,
    phone NVARCHAR(16),
    car NVARCHAR(16),
    is_current BIT,
    email NVARCHAR(50),
    row_number INT
);

-- THdTechnology
CREATE TABLE hd_technology (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name NVARCHAR(96) UNIQUE
);

-- EquipmentTable
CREATE TABLE hd_equipment (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_technology INT NOT NULL REFERENCES hd_technology (id),
    name NVARCHAR(64),
    UNIQUE (id_technology, name)
);

-- FailureTable
CREATE TABLE hd_failure (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_equipment INT NOT NULL REFERENCES hd_equipment (id),
    name NVARCHAR(64),
    operator_help NVARCHAR(512),
    technician_instruction NVARCHAR(512),
    UNIQUE (id_equipment, name)
);

-- EmployeeTechnologyTable (qualification)
CREATE TABLE hd_employee_technology (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_technician INT NOT NULL REFERENCES hd_employee (id),
    id_technology INT REFERENCES hd_technology (id),
    eskal_level SMALLINT
);

-- BusinessRelationTable; system rows keep ids equal to the category enum T246.
CREATE TABLE hd_business_relation (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name NVARCHAR(32) UNIQUE,
    is_system BIT NOT NULL,
    is_agreement_type BIT
);

-- THdRequestType (TableDataToCombo.cs); system rows keep ids equal to the category enum T266.
CREATE TABLE hd_request_type (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name NVARCHAR(32) UNIQUE,
    is_system BIT NOT NULL,
    is_message_type BIT
);

-- ServiceLevelTypeTable; type (1..8) and the limit_* hours are short, as ServiceLevel reads and writes them.
CREATE TABLE hd_service_level_type (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    type SMALLINT,
    name NVARCHAR(32) UNIQUE,
    limit_11 SMALLINT,
    limit_12 SMALLINT,
    limit_13 SMALLINT,
    limit_14 SMALLINT,
    limit_15 SMALLINT,
    limit_16 SMALLINT,
    limit_17 SMALLINT,
    time_11 NVARCHAR(5),
    time_12 NVARCHAR(5),
    time_13 NVARCHAR(5),
    time_14 NVARCHAR(5),
    time_15 NVARCHAR(5),
    time_16 NVARCHAR(5),
    time_17 NVARCHAR(5),
    limit_21 SMALLINT,
    limit_22 SMALLINT,
    limit_23 SMALLINT,
    limit_24 SMALLINT,
    limit_25 SMALLINT,
    limit_26 SMALLINT,
    limit_27 SMALLINT,
    time_21 NVARCHAR(5),
    time_22 NVARCHAR(5),
    time_23 NVARCHAR(5),
    time_24 NVARCHAR(5),
    time_25 NVARCHAR(5),
    time_26 NVARCHAR(5),
    time_27 NVARCHAR(5),
    limit_31 SMALLINT,
    limit_32 SMALLINT,
    limit_33 SMALLINT,
    limit_34 SMALLINT,
    limit_35 SMALLINT,
    limit_36 SMALLINT,
    limit_37 SMALLINT
);

-- THdBankHoliday
CREATE TABLE hd_bank_holiday (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    date DATETIME UNIQUE
);

-- THdProjectGroup
CREATE TABLE hd_project_group (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name NVARCHAR(64),
    code NVARCHAR(10) UNIQUE
);

-- THdAgreementGroup
CREATE TABLE hd_agreement_group (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name NVARCHAR(32) UNIQUE,
    id_chief INT REFERENCES hd_employee (id)
);

-- ------------------------------------------------------------------------------------------
-- Customers, agreements, projects, installations
-- ------------------------------------------------------------------------------------------

-- THdCustomer; ic (company id) identifies the customer.
CREATE TABLE hd_customer (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_locality INT REFERENCES hd_locality (id),
    ic NVARCHAR(10) UNIQUE,
    name NVARCHAR(64),
    address1 NVARCHAR(64),
    address2 NVARCHAR(64),
    town NVARCHAR(32),
    contact_person NVARCHAR(64),
    phone NVARCHAR(20),
    fax NVARCHAR(20),
    row_number INT,
    job_card NVARCHAR(32),
    send_notification BIT,
    email NVARCHAR(50)
);

-- CustomerContactTable
CREATE TABLE hd_customer_contact (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_customer INT NOT NULL REFERENCES hd_customer (id),
    name NVARCHAR(64),
    description NVARCHAR(64),
    phone NVARCHAR(32),
    mobile NVARCHAR(32),
    fax NVARCHAR(32),
    email NVARCHAR(64)
);

-- AgreementTable; the key is pin.
CREATE TABLE hd_agreement (
    pin INTEGER PRIMARY KEY AUTOINCREMENT,
    id_customer INT REFERENCES hd_customer (id),
    id_agreement_group INT REFERENCES hd_agreement_group (id),
    id_project_manager INT REFERENCES hd_employee (id),
    id_agreement_type INT REFERENCES hd_business_relation (id),
    name NVARCHAR(64),
    phone NVARCHAR(32),
    required_contact NVARCHAR(64),
    info NVARCHAR(1280),
    expire_date DATETIME,
    project_number NVARCHAR(10),
    job_card NVARCHAR(32),
    send_notification BIT,
    email NVARCHAR(50)
);

-- AgreementServiceLevelTable
CREATE TABLE hd_agreement_service_level (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    pin INT NOT NULL REFERENCES hd_agreement (pin),
    id_service_level_type INT NOT NULL REFERENCES hd_service_level_type (id)
);

-- AgreementContactTable
CREATE TABLE hd_agreement_contact (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    pin INT NOT NULL REFERENCES hd_agreement (pin),
    id_customer_contact INT NOT NULL REFERENCES hd_customer_contact (id)
);

-- ProjectTable; the id is the project number.
CREATE TABLE hd_project (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_project_group INT REFERENCES hd_project_group (id),
    id_project_manager INT REFERENCES hd_employee (id),
    id_customer INT REFERENCES hd_customer (id),
    name NVARCHAR(50),
    created DATETIME
);

-- InstallationTable; alarm messages find the installation by code.
CREATE TABLE hd_installation (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_customer INT REFERENCES hd_customer (id),
    pin INT REFERENCES hd_agreement (pin),
    id_technology INT REFERENCES hd_technology (id),
    id_equipment INT REFERENCES hd_equipment (id),
    name NVARCHAR(64),
    code NVARCHAR(32) UNIQUE,
    info NVARCHAR(1280),
    equipment_string NVARCHAR(16),
    town NVARCHAR(32),
    address NVARCHAR(64)
);

-- EmergencyServiceTable
CREATE TABLE hd_emergency_service (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_agreement_group INT REFERENCES hd_agreement_group (id),
    id_technician INT REFERENCES hd_employee (id),
    emergency_from DATETIME,
    emergency_to DATETIME,
    phone NVARCHAR(16)
);

-- THdUserCustomer (customer logins)
CREATE TABLE hd_user_customer (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_customer INT REFERENCES hd_customer (id),
    pin INT REFERENCES hd_agreement (pin),
    login_name NVARCHAR(32) UNIQUE,
    password NVARCHAR(44),
    disabled BIT
);

-- THdAgent (call-centre agents)
CREATE TABLE hd_agent (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_user INT REFERENCES administration_user (id),
    name NVARCHAR(16) UNIQUE,
    exten NVARCHAR(8),
    context NVARCHAR(16)
);

-- ------------------------------------------------------------------------------------------
-- Messages, requests
-- ------------------------------------------------------------------------------------------

-- THdDeliveredMessage
CREATE TABLE hd_delivered_message (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_message_type INT REFERENCES hd_request_type (id),
    delivered_time DATETIME,
    sender NVARCHAR(32),
    subject NVARCHAR(256),
    processed BIT,
    id_customer INT REFERENCES hd_customer (id),
    pin INT REFERENCES hd_agreement (pin),
    body NTEXT
);

-- THdSentMessage; priority is System.Net.Mail.MailPriority (0 Normal, 1 Low, 2 High).
CREATE TABLE hd_sent_message (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_delivered_message INT REFERENCES hd_delivered_message (id),
    recipient NVARCHAR(256),
    recipient_cc NVARCHAR(256),
    recipient_bcc NVARCHAR(256),
    subject NVARCHAR(256),
    body NTEXT,
    sent_time DATETIME,
    priority TINYINT
);

-- THdRequest; request_state (1 Opened, 2 Forwarded, 3 Solved, 99 Closed) is SMALLINT because
-- TRequest reads and writes it as short (THdRequest declares byte). id_service_level_type and
-- id_service_level_type_technician hold an hd_agreement_service_level id (TRequest looks them up
-- among Agreement.ServiceLevels).
CREATE TABLE hd_request (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_project INT REFERENCES hd_project (id),
    id_operator INT NOT NULL REFERENCES hd_employee (id),
    id_request_type INT REFERENCES hd_request_type (id),
    id_business_relation INT REFERENCES hd_business_relation (id),
    id_service_level_type INT REFERENCES hd_agreement_service_level (id),
    id_technology INT REFERENCES hd_technology (id),
    id_equipment INT REFERENCES hd_equipment (id),
    id_failure INT REFERENCES hd_failure (id),
    id_installation INT REFERENCES hd_installation (id),
    id_customer INT REFERENCES hd_customer (id),
    pin INT REFERENCES hd_agreement (pin),
    id_technician INT REFERENCES hd_employee (id),
    id_business_relation_technician INT REFERENCES hd_business_relation (id),
    id_service_level_type_technician INT REFERENCES hd_agreement_service_level (id),
    id_technology_technician INT REFERENCES hd_technology (id),
    id_equipment_technician INT REFERENCES hd_equipment (id),
    id_failure_technician INT REFERENCES hd_failure (id),
    service_level_limit_technician FLOAT,
    level_estimated_time_technician DATETIME,
    request_time DATETIME NOT NULL,
    action_end_time DATETIME,
    request_end_time DATETIME,
    handle_time DATETIME,
    level_estimated_time DATETIME,
    put_off_time DATETIME,
    service_level_limit FLOAT,
    request_state SMALLINT NOT NULL,
    status_info NVARCHAR(128),
    customer_description NTEXT,
    internal_description NVARCHAR(2048),
    calling_person NVARCHAR(64),
    backward_contact NVARCHAR(64),
    project_created BIT,
    last_change_user INT REFERENCES hd_employee (id),
    last_change_date DATETIME
);

-- THdRequestEscalation
CREATE TABLE hd_request_escalation (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_request INT NOT NULL REFERENCES hd_request (id),
    id_technician INT REFERENCES hd_employee (id),
    info NTEXT,
    internal_info NVARCHAR(512),
    handle_time DATETIME,
    work_start_time DATETIME,
    work_end_time DATETIME,
    arrive_time DATETIME,
    departure_time DATETIME
);

-- RequestCommunicationTable; id_call is the PBX call's unique id (text, no table of its own).
CREATE TABLE hd_request_customer_communication (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_request INT NOT NULL REFERENCES hd_request (id),
    communication_time DATETIME NOT NULL,
    person NVARCHAR(256),
    description NTEXT,
    id_communication_type INT REFERENCES hd_request_type (id),
    id_delivered_message INT REFERENCES hd_delivered_message (id),
    id_sent_message INT REFERENCES hd_sent_message (id),
    id_call NVARCHAR(255)
);

-- CallDetailRecordTable (Asterisk call records, read by the application server). A call is its unique_id, CallDetailRecordTable's key,
-- by which the server writes its note (userfield).
-- call_type is Call.CallDirection as text: '1' inbound, '2' outbound.
CREATE TABLE cdr (
    call_type NVARCHAR(255) NOT NULL,
    unique_id NVARCHAR(255) PRIMARY KEY,
    calldate DATETIME,
    billsec INT,
    userfield NVARCHAR(255),
    src NVARCHAR(255),
    dst NVARCHAR(255)
);

-- ==========================================================================================
-- Seed
-- ==========================================================================================

INSERT INTO hd_locality (id, code, contact) VALUES
    (1, 'PRG', 'Praha - centrála, tel. 222 333 444'),
    (2, 'BRN', 'Brno - pobočka, tel. 543 210 987'),
    (3, 'OST', 'Ostrava - pobočka, tel. 596 123 456');

-- Chief first: id_chief points back into this table.
INSERT INTO hd_employee (id, id_locality, id_chief, personal_number, name, department, address, town, zip_code, phone, car, is_current, email, row_number) VALUES
    (1, 1, NULL, 1001, 'Novák Jan', 'Dispečink', 'Vodičkova 10', 'Praha 1', 11000, '+420 602 100 001', '1AB 2345', 1, 'jan.novak@helpdesk.example.cz', 1),
    (2, 1, 1, 1002, 'Svoboda Petr', 'Servis', 'Karlova 5', 'Praha 2', 12000, '+420 602 100 002', '2AC 3456', 1, 'petr.svoboda@helpdesk.example.cz', 2),
    (3, 2, 1, 1003, 'Dvořák Martin', 'Servis', 'Údolní 21', 'Brno', 60200, '+420 602 100 003', '3B1 4567', 1, 'martin.dvorak@helpdesk.example.cz', 3),
    (4, 3, 1, 1004, 'Černá Eva', 'Projekty', 'Stodolní 8', 'Ostrava', 70200, '+420 602 100 004', NULL, 1, 'eva.cerna@helpdesk.example.cz', 4);

-- The demo login. password = Base64(SHA1(ASCII('heslo' + '39a568df-34a2-44b6-9130-7234bfd302e3'))),
-- what CoreSecurity.GetPassword computes (SecurityObject(SHA1) as T14.M29).
INSERT INTO administration_user (id, id_employee, login_name, password, disabled, ad_authentication, ad_domain) VALUES
    (1, 1, 'demo', 'h7+/qO7RyFlA40W2p+klWkXhN/k=', 0, 0, NULL);

-- Role 1: administrator (all rights, no permission rows needed), Desktop + both web sections;
-- system, so it cannot be edited or deleted in the grid. Roles 2 and 3 are examples.
INSERT INTO administration_role (id, name, description, is_system, is_administrator, access_type) VALUES
    (1, 'Administrátor', 'Všechna práva; Windows aplikace, sekce technika a manažera', 1, 1, 7),
    (2, 'Operátor', 'Příjem a evidence požadavků ve Windows aplikaci', 0, 0, 1),
    (3, 'Technik', 'Sekce technika', 0, 0, 2);

INSERT INTO administration_user_role (id, id_user, id_role) VALUES
    (1, 1, 1);

-- Rights of the example Operator role: new/edit/delete (action 0) of requests, customers,
-- agreements, installations and projects, plus deleting unprocessed messages (action 1).
-- uid_object = the business class attribute Guid.
INSERT INTO administration_permission (id, id_role, uid_object, action_number) VALUES
    (1, 2, '3e631524-2ffb-45df-9f0a-0b3f65deed6a', 0),
    (2, 2, 'fc2333c0-cbdf-4817-8083-7135b807d301', 0),
    (3, 2, 'f7fcd1e2-f202-4a7b-ae8a-06a2d0c3d9bf', 0),
    (4, 2, '5919a5d1-7942-4aed-bdf6-5dc6815d055f', 0),
    (5, 2, '83c9acc5-f0c0-4a5b-b078-b03c1d9e5675', 0),
    (6, 2, 'e708fdd9-539c-458e-9ae2-7ef514ccf4a0', 1);

INSERT INTO setting_main_window (id, id_user, is_maximized, height, width, location_x, location_y, navigation_panel_width) VALUES
    (1, 1, 0, 860, 1200, 40, 40, 240);

-- The six e-mail notifications (IsAllowed, Subject, Body per notification); all switched off.
INSERT INTO configuration_administrator (id, item_type, item_value) VALUES
    (1, 'd07cdfd9-892a-4b2b-b384-171acb418d25', 'False'),
    (2, 'ba3f11b3-6ff5-4592-9e26-bac76efd3a68', 'Přijetí požadavku č. #id_request'),
    (3, '649d89bf-ac35-4822-b7cd-fa203cbf8ed3', 'Dobrý den, Váš požadavek byl přijat pod číslem #id_request. Děkujeme, Help Desk.'),
    (4, '40d9765c-092f-4fa3-8153-287eb1972b24', 'False'),
    (5, 'cf3cbd2b-59db-438f-9f14-5792ac35cd68', 'Požadavek č. #id_request'),
    (6, '66b14f0c-898e-46cf-a93d-383f14bab0ac', 'Dobrý den, posíláme informace k Vašemu požadavku č. #id_request. Help Desk.'),
    (7, '3f698f49-c696-43c4-963e-33fd3a5bfa82', 'False'),
    (8, '0dcc4704-9c32-4b02-8c0b-9bd2fff10147', 'Nový úkol č. #id_task'),
    (9, '75d25ccf-c252-4704-bde9-1760d5a4cc03', 'Byl Vám přidělen úkol č. #id_task. Přidělil: #operator.'),
    (10, '3634b83a-6d7b-4b3f-9bfc-d0d178fe52e5', 'False'),
    (11, '46ea6e8c-bfc7-4abf-801a-b17aaa4d52fe', 'Požadavek č. #id_request - termín #deadline'),
    (12, '91f22726-bb71-4c1d-b484-97a5dd14cc99', 'Požadavek č. #id_request je třeba vyřešit do #deadline.'),
    (13, '9d14be25-adea-41f7-8da1-d6fa46b2081b', 'False'),
    (14, '4babadb6-d0c4-4719-bbde-6ea1bf56b8b1', 'Požadavek č. #id_request technika #technician'),
    (15, '8d50c318-2e7d-4fce-af51-ae08f97c6a3e', 'Technik #technician má vyřešit požadavek č. #id_request do #deadline.'),
    (16, '427c6720-06ee-4668-a832-4aba6a624068', 'False'),
    (17, '284e2dfc-6ec3-48c1-b025-d1d994597f3b', 'Požadavek č. #id_request technika #technician'),
    (18, '3af2d665-c130-46de-8981-7041be3a37ea', 'Technik #technician má vyřešit požadavek č. #id_request do #deadline.');

INSERT INTO hd_technology (id, name) VALUES
    (1, 'Telefonní ústředny'),
    (2, 'Počítačové sítě'),
    (3, 'Kamerové systémy');

INSERT INTO hd_equipment (id, id_technology, name) VALUES
    (1, 1, 'Ústředna OmniPCX'),
    (2, 1, 'IP telefon'),
    (3, 2, 'Přepínač Catalyst'),
    (4, 2, 'Wi-Fi přístupový bod'),
    (5, 3, 'IP kamera');

INSERT INTO hd_failure (id, id_equipment, name, operator_help, technician_instruction) VALUES
    (1, 1, 'Výpadek ústředny', 'Ověřte u zákazníka napájení a stav UPS.', 'Zkontrolovat napájecí zdroj a záložní baterie, obnovit konfiguraci.'),
    (2, 1, 'Nefunkční linka', 'Zjistěte číslo linky a zda jde o vnitřní či vnější volání.', 'Proměřit linku, případně vyměnit linkovou kartu.'),
    (3, 3, 'Výpadek portů', 'Zjistěte, kterých zásuvek se výpadek týká.', 'Zkontrolovat stav portů, případně přepínač restartovat nebo vyměnit.'),
    (4, 5, 'Bez obrazu', 'Ověřte, zda je kamera napájena (kontrolka).', 'Zkontrolovat PoE napájení a nastavení streamu.');

INSERT INTO hd_employee_technology (id, id_technician, id_technology, eskal_level) VALUES
    (1, 2, 1, 1),
    (2, 2, 2, 2),
    (3, 3, 2, 1),
    (4, 3, 3, 1);

-- Ids 1-5 are the built-in categories (T246; assumed ServiceAgreement, ContractForWork, Order,
-- WrittenAgreement, Reclamation).
INSERT INTO hd_business_relation (id, name, is_system, is_agreement_type) VALUES
    (1, 'Servisní smlouva', 1, 1),
    (2, 'Smlouva o dílo', 1, 1),
    (3, 'Objednávka', 1, 1),
    (4, 'Písemná dohoda', 1, 1),
    (5, 'Reklamace', 1, 0);

-- Ids are the built-in categories (T266; assumed Email 1, Sms 2, Alarm 3, Web 7, Phone 8, Fax 9,
-- PersonalVisit 10, Mail 11); the code uses Email, Phone and Alarm by id.
INSERT INTO hd_request_type (id, name, is_system, is_message_type) VALUES
    (1, 'E-mail', 1, 1),
    (2, 'SMS', 1, 1),
    (3, 'Alarm', 1, 1),
    (7, 'Web', 1, 1),
    (8, 'Telefon', 1, 0),
    (9, 'Fax', 1, 0),
    (10, 'Osobní návštěva', 1, 0),
    (11, 'Pošta', 1, 0);

-- Limits in hours, suffix 1 = Monday ... 7 = Sunday; where time_1x is set, limit_2x is set too.
INSERT INTO hd_service_level_type (id, type, name,
    limit_11, limit_12, limit_13, limit_14, limit_15, limit_16, limit_17,
    time_11, time_12, time_13, time_14, time_15, time_16, time_17,
    limit_21, limit_22, limit_23, limit_24, limit_25, limit_26, limit_27,
    time_21, time_22, time_23, time_24, time_25, time_26, time_27,
    limit_31, limit_32, limit_33, limit_34, limit_35, limit_36, limit_37) VALUES
    (1, 1, 'Havárie 24/7',
        4, 4, 4, 4, 4, 4, 4,
        NULL, NULL, NULL, NULL, NULL, NULL, NULL,
        NULL, NULL, NULL, NULL, NULL, NULL, NULL,
        NULL, NULL, NULL, NULL, NULL, NULL, NULL,
        NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (2, 4, 'Standard Po-Pá',
        12, 12, 12, 12, 12, NULL, NULL,
        '08:00', '08:00', '08:00', '08:00', '08:00', NULL, NULL,
        4, 4, 4, 4, 4, NULL, NULL,
        '16:00', '16:00', '16:00', '16:00', '16:00', NULL, NULL,
        16, 16, 16, 16, 16, NULL, NULL),
    (3, 8, 'Konzultace',
        48, 48, 48, 48, 48, NULL, NULL,
        NULL, NULL, NULL, NULL, NULL, NULL, NULL,
        NULL, NULL, NULL, NULL, NULL, NULL, NULL,
        NULL, NULL, NULL, NULL, NULL, NULL, NULL,
        NULL, NULL, NULL, NULL, NULL, NULL, NULL);

INSERT INTO hd_bank_holiday (id, date) VALUES
    (1, '2025-12-24 00:00:00'),
    (2, '2025-12-25 00:00:00'),
    (3, '2026-01-01 00:00:00'),
    (4, '2026-05-01 00:00:00');

INSERT INTO hd_project_group (id, name, code) VALUES
    (1, 'Instalace', 'INS'),
    (2, 'Servisní zakázky', 'SRV'),
    (3, 'Rozvoj infrastruktury', 'ROZ');

INSERT INTO hd_agreement_group (id, name, id_chief) VALUES
    (1, 'Telekomunikace', 1),
    (2, 'IT infrastruktura', 1);

INSERT INTO hd_customer (id, id_locality, ic, name, address1, address2, town, contact_person, phone, fax, row_number, job_card, send_notification, email) VALUES
    (1, 1, '12345678', 'Alfa Logistika s.r.o.', 'Na Příkopě 12', NULL, 'Praha 1', 'Ing. Karel Malý', '+420 224 111 222', '+420 224 111 223', 1, NULL, 0, 'helpdesk@alfa.example.cz'),
    (2, 2, '23456789', 'Beta Strojírny a.s.', 'Hlavní 45', 'Areál B', 'Brno', 'Tomáš Veselý', '+420 545 222 333', NULL, 2, NULL, 0, 'udrzba@beta.example.cz'),
    (3, 3, '34567890', 'Nemocnice Gama', 'Nemocniční 3', NULL, 'Ostrava', 'MUDr. Lenka Horáková', '+420 597 333 444', NULL, 3, NULL, 0, 'it@gama.example.cz');

INSERT INTO hd_customer_contact (id, id_customer, name, description, phone, mobile, fax, email) VALUES
    (1, 1, 'Ing. Karel Malý', 'IT manažer', '+420 224 111 230', '+420 731 111 230', NULL, 'k.maly@alfa.example.cz'),
    (2, 1, 'Jana Bílá', 'Recepce', '+420 224 111 200', NULL, NULL, 'recepce@alfa.example.cz'),
    (3, 2, 'Tomáš Veselý', 'Vedoucí údržby', '+420 545 222 340', '+420 732 222 340', NULL, 't.vesely@beta.example.cz'),
    (4, 3, 'MUDr. Lenka Horáková', 'Náměstkyně pro provoz', '+420 597 333 450', '+420 733 333 450', NULL, 'l.horakova@gama.example.cz');

INSERT INTO hd_agreement (pin, id_customer, id_agreement_group, id_project_manager, id_agreement_type, name, phone, required_contact, info, expire_date, project_number, job_card, send_notification, email) VALUES
    (1001, 1, 1, 4, 1, 'Servis ústředny Alfa', '+420 224 111 230', 'Ing. Karel Malý', 'Pozáruční servis telefonní ústředny včetně IP telefonů.', '2099-12-31 00:00:00', 'P-2025-01', NULL, 0, 'k.maly@alfa.example.cz'),
    (1002, 2, 2, 4, 1, 'Správa sítě Beta', '+420 545 222 340', 'Tomáš Veselý', 'Správa a servis počítačové sítě v areálu A a B.', '2099-12-31 00:00:00', 'P-2025-02', NULL, 0, 't.vesely@beta.example.cz'),
    (1003, 3, 1, NULL, 3, 'Kamerový systém Gama', '+420 597 333 450', 'MUDr. Lenka Horáková', 'Objednávka servisu kamerového systému pavilonu A.', '2026-12-31 00:00:00', NULL, NULL, 0, 'l.horakova@gama.example.cz');

INSERT INTO hd_agreement_service_level (id, pin, id_service_level_type) VALUES
    (1, 1001, 1),
    (2, 1001, 2),
    (3, 1002, 2),
    (4, 1002, 1),
    (5, 1003, 3);

INSERT INTO hd_agreement_contact (id, pin, id_customer_contact) VALUES
    (1, 1001, 1),
    (2, 1001, 2),
    (3, 1002, 3),
    (4, 1003, 4);

INSERT INTO hd_project (id, id_project_group, id_project_manager, id_customer, name, created) VALUES
    (1, 1, 4, 1, 'Rozšíření ústředny Alfa', '2025-09-01 00:00:00'),
    (2, 3, 4, 2, 'Modernizace sítě Beta', '2025-10-15 00:00:00');

INSERT INTO hd_installation (id, id_customer, pin, id_technology, id_equipment, name, code, info, equipment_string, town, address) VALUES
    (1, 1, 1001, 1, 1, 'Ústředna Alfa Praha', 'ALFA-PBX-01', 'Hlavní ústředna v serverovně, 2. patro.', 'PBX-A1', 'Praha 1', 'Na Příkopě 12'),
    (2, 2, 1002, 2, 3, 'Páteřní přepínač Beta', 'BETA-SW-01', 'Rozvaděč R1 v hale B.', 'SW-B1', 'Brno', 'Hlavní 45'),
    (3, 3, 1003, 3, 5, 'Kamery pavilon A', 'GAMA-CAM-A', 'Šest IP kamer na chodbách pavilonu A.', NULL, 'Ostrava', 'Nemocniční 3');

INSERT INTO hd_emergency_service (id, id_agreement_group, id_technician, emergency_from, emergency_to, phone) VALUES
    (1, 1, 2, '2025-11-01 00:00:00', '2025-11-07 23:59:00', '+420 603 111 222'),
    (2, 2, 3, '2025-11-01 00:00:00', '2025-11-07 23:59:00', '+420 603 111 333'),
    (3, 1, 2, '2025-11-08 00:00:00', '2025-11-14 23:59:00', '+420 603 111 222');

-- A customer login (same password scheme; customer logon is refused in the demo).
INSERT INTO hd_user_customer (id, id_customer, pin, login_name, password, disabled) VALUES
    (1, 1, 1001, 'alfa', 'h7+/qO7RyFlA40W2p+klWkXhN/k=', 0);

-- Not read in the demo (no call centre); an example agent for the demo login.
INSERT INTO hd_agent (id, id_user, name, exten, context) VALUES
    (1, 1, 'demo', '201', 'from-internal');

INSERT INTO hd_delivered_message (id, id_message_type, delivered_time, sender, subject, processed, id_customer, pin, body) VALUES
    (1, 1, '2025-11-03 08:12:00', 'k.maly@alfa.example.cz', 'Nefunkční linka 214', 1, 1, 1001, 'Dobrý den, od rána nefunguje linka 214 v účtárně. Prosím o opravu. Karel Malý'),
    (2, 3, '2025-11-10 02:14:00', 'ALFA-PBX-01', 'ALARM: výpadek napájení', 1, 1, 1001, 'Power failure, running on battery.'),
    (3, 1, '2025-11-18 07:45:00', 't.vesely@beta.example.cz', 'Dotaz na nastavení VLAN', 0, 2, 1002, 'Dobrý den, potřebujeme oddělit síť výroby do samostatné VLAN. Jaký je postup? Tomáš Veselý');

INSERT INTO hd_sent_message (id, id_delivered_message, recipient, recipient_cc, recipient_bcc, subject, body, sent_time, priority) VALUES
    (1, 1, 'k.maly@alfa.example.cz', NULL, NULL, 'Re: Nefunkční linka 214', 'Dobrý den, linka 214 je opět funkční, vadná linková karta byla vyměněna. Help Desk', '2025-11-03 14:05:00', 0),
    (2, NULL, 't.vesely@beta.example.cz', 'jan.novak@helpdesk.example.cz', NULL, 'Požadavek č. 3 předán technikovi', 'Dobrý den, Váš požadavek č. 3 byl předán technikovi Martinu Dvořákovi. Help Desk', '2025-11-12 10:20:00', 0);

-- Five requests (the demo refuses a new one once there are 10): closed, solved, forwarded, two opened.
-- id_service_level_type* = hd_agreement_service_level.id of the request's agreement.
INSERT INTO hd_request (id, id_project, id_operator, id_request_type, id_business_relation, id_service_level_type,
    id_technology, id_equipment, id_failure, id_installation, id_customer, pin, id_technician,
    id_business_relation_technician, id_service_level_type_technician, id_technology_technician,
    id_equipment_technician, id_failure_technician, service_level_limit_technician, level_estimated_time_technician,
    request_time, action_end_time, request_end_time, handle_time, level_estimated_time, put_off_time,
    service_level_limit, request_state, status_info, customer_description, internal_description,
    calling_person, backward_contact, project_created, last_change_user, last_change_date) VALUES
    (1, NULL, 1, 1, 1, 2,
        1, 1, 2, 1, 1, 1001, 2,
        1, 2, 1,
        1, 2, 4.0, '2025-11-03 12:20:00',
        '2025-11-03 08:20:00', '2025-11-03 11:00:00', '2025-11-03 14:00:00', '2025-11-03 08:30:00', '2025-11-03 12:20:00', NULL,
        4.0, 99, 'Vyměněna linková karta, linka 214 funkční.', 'Od rána nefunguje linka 214 v účtárně.', 'Linková karta LC-3 vadná, odeslána na reklamaci.',
        'Ing. Karel Malý', 'k.maly@alfa.example.cz', 0, 1, '2025-11-03 14:00:00'),
    (2, NULL, 1, 3, 1, 1,
        1, 1, 1, 1, 1, 1001, 2,
        1, 1, 1,
        1, 1, 4.0, '2025-11-10 06:14:00',
        '2025-11-10 02:14:00', '2025-11-10 05:30:00', NULL, '2025-11-10 02:20:00', '2025-11-10 06:14:00', NULL,
        4.0, 3, 'Napájení obnoveno, čeká se na potvrzení zákazníka.', 'ALARM: výpadek napájení ústředny.', 'Vadný jistič v rozvaděči, vyměněn.',
        NULL, 'k.maly@alfa.example.cz', 0, 1, '2025-11-10 05:35:00'),
    (3, 2, 1, 8, 1, 3,
        2, 3, 3, 2, 2, 1002, 3,
        NULL, NULL, NULL,
        NULL, NULL, NULL, NULL,
        '2025-11-12 10:05:00', NULL, NULL, '2025-11-12 10:15:00', '2025-11-12 14:05:00', NULL,
        4.0, 2, 'Předáno technikovi.', 'V hale B nefungují síťové zásuvky 12 až 24.', NULL,
        'Tomáš Veselý', '+420 732 222 340', 0, 1, '2025-11-12 10:15:00'),
    (4, NULL, 1, 8, 3, 5,
        3, 5, 4, NULL, 3, 1003, NULL,
        NULL, NULL, NULL,
        NULL, NULL, NULL, NULL,
        '2025-11-14 13:40:00', NULL, NULL, NULL, '2025-11-18 13:40:00', NULL,
        48.0, 1, NULL, 'Kamera u vchodu pavilonu A nezobrazuje obraz.', NULL,
        'MUDr. Lenka Horáková', '+420 733 333 450', 0, 1, '2025-11-14 13:40:00'),
    (5, NULL, 1, 1, 1, 3,
        2, 4, NULL, NULL, 2, 1002, NULL,
        NULL, NULL, NULL,
        NULL, NULL, NULL, NULL,
        '2025-11-17 09:00:00', NULL, NULL, NULL, '2025-11-17 13:00:00', '2025-11-20 09:00:00',
        4.0, 1, 'Odloženo na přání zákazníka.', 'Slabý signál Wi-Fi v zasedací místnosti.', NULL,
        'Tomáš Veselý', 't.vesely@beta.example.cz', 0, 1, '2025-11-17 09:10:00');

INSERT INTO hd_request_escalation (id, id_request, id_technician, info, internal_info, handle_time, work_start_time, work_end_time, arrive_time, departure_time) VALUES
    (1, 1, 2, 'Vyměněna linková karta LC-3, linka 214 otestována.', 'Vadná karta odeslána na reklamaci.', '2025-11-03 08:30:00', '2025-11-03 09:15:00', '2025-11-03 11:00:00', '2025-11-03 09:10:00', '2025-11-03 11:10:00'),
    (2, 2, 2, 'Vyměněn jistič napájení ústředny.', NULL, '2025-11-10 02:20:00', '2025-11-10 03:05:00', '2025-11-10 05:30:00', '2025-11-10 03:00:00', '2025-11-10 05:40:00'),
    (3, 3, 3, NULL, NULL, '2025-11-12 10:15:00', NULL, NULL, NULL, NULL);

INSERT INTO hd_request_customer_communication (id, id_request, communication_time, person, description, id_communication_type, id_delivered_message, id_sent_message, id_call) VALUES
    (1, 1, '2025-11-03 08:12:00', 'k.maly@alfa.example.cz', 'Dobrý den, od rána nefunguje linka 214 v účtárně. Prosím o opravu. Karel Malý', 1, 1, NULL, NULL),
    (2, 1, '2025-11-03 14:05:00', 'k.maly@alfa.example.cz', '', 1, NULL, 1, NULL),
    (3, 2, '2025-11-10 02:14:00', 'ALFA-PBX-01', 'Power failure, running on battery.', 3, 2, NULL, NULL),
    (4, 3, '2025-11-12 10:05:00', 'Tomáš Veselý', 'Telefonické nahlášení výpadku zásuvek v hale B.', 8, NULL, NULL, NULL),
    (5, 3, '2025-11-12 10:20:00', 't.vesely@beta.example.cz', '', 1, NULL, 2, NULL);

-- Calls of the agent demo (exten 201): two inbound, one outbound.
INSERT INTO cdr (call_type, unique_id, calldate, billsec, userfield, src, dst) VALUES
    ('1', '1762157520.11', '2025-11-03 08:12:00', 184, 'Nefunkční linka 214', '222555214', '201'),
    ('1', '1762933500.27', '2025-11-12 10:05:00', 312, NULL, '732222340', '201'),
    ('2', '1762952400.31', '2025-11-12 15:00:00', 95, 'Zpětné volání', '201', '732222340');

COMMIT;
