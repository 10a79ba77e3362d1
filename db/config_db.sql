-- The license database that FendeZo looks a merchant's license number up in.
-- One row a license: client_id is the license number, each Interface...State column is 1 where the license covers that module.
CREATE TABLE IF NOT EXISTS wp_xml_client_feed (
    client_id VARCHAR(20) NOT NULL PRIMARY KEY,
    InterfaceComptableState TINYINT NOT NULL DEFAULT 0,
    InterfaceBarState TINYINT NOT NULL DEFAULT 0,
    InterfaceHotelState TINYINT NOT NULL DEFAULT 0,
    InterfaceDeliveryState TINYINT NOT NULL DEFAULT 0,
    InterfaceEftState TINYINT NOT NULL DEFAULT 0,
    InterfaceEftSmartCardState TINYINT NOT NULL DEFAULT 0,
    InterfaceHorodateurState TINYINT NOT NULL DEFAULT 0,
    InterfaceClientAccountState TINYINT NOT NULL DEFAULT 0,
    InterfaceRentalState TINYINT NOT NULL DEFAULT 0,
    InterfaceInventairePosState TINYINT NOT NULL DEFAULT 0,
    InterfaceAdmissionState TINYINT NOT NULL DEFAULT 0,
    InterfaceAgendaState TINYINT NOT NULL DEFAULT 0,
    InterfaceCorporateHoState TINYINT NOT NULL DEFAULT 0,
    InterfaceCorporateLocalState TINYINT NOT NULL DEFAULT 0,
    InterfaceTablesState TINYINT NOT NULL DEFAULT 0,
    InterfaceInventaireState TINYINT NOT NULL DEFAULT 0,
    InterfaceBalanceScannerState TINYINT NOT NULL DEFAULT 0,
    InterfacePosState TINYINT NOT NULL DEFAULT 0,
    InterfaceWebConnectPlannerState TINYINT NOT NULL DEFAULT 0,
    InterfaceWebConnectAlerterState TINYINT NOT NULL DEFAULT 0,
    InterfaceWebConnectTablesState TINYINT NOT NULL DEFAULT 0,
    InterfaceWebConnectExternalOrderState TINYINT NOT NULL DEFAULT 0,
    InterfaceAgendaRoomState TINYINT NOT NULL DEFAULT 0
);
