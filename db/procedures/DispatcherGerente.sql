-- Procedures of DispatcherGerente: supervisors (GERENTE) of a promoter, with their commercial address and phones.
-- The user login some procedures take does not narrow the rows: the database keeps no user permissions.
-- A situation/status of 'T' or empty lists all; 'S'/'N'/'P' filters by GEATIVO.
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_GERENTECONSULTA_CODIGO //
CREATE PROCEDURE JD_SP_GERENTECONSULTA_CODIGO(IN pCodigoGerente INT)
BEGIN
    SELECT G.* FROM GERENTE G WHERE G.GECODGER = pCodigoGerente;
END //

DROP PROCEDURE IF EXISTS JD_SP_GERENTECONSULTA_DESCRICAO //
CREATE PROCEDURE JD_SP_GERENTECONSULTA_DESCRICAO(IN pCodigoGerente INT, OUT pDescricao VARCHAR(100))
BEGIN
    SET pDescricao = (SELECT GENOMEGER FROM GERENTE WHERE GECODGER = pCodigoGerente);
END //

DROP PROCEDURE IF EXISTS JD_SP_GERENTECONSULTA_CPF_V2 //
CREATE PROCEDURE JD_SP_GERENTECONSULTA_CPF_V2(IN pCPF VARCHAR(14))
BEGIN
    SELECT G.* FROM GERENTE G WHERE G.GECPF = pCPF ORDER BY G.GECODGER;
END //

-- Supervisors of a promoter (0 = all promoters) in a situation.
DROP PROCEDURE IF EXISTS JD_SP_GERENTECONSULTA_USUARIO //
CREATE PROCEDURE JD_SP_GERENTECONSULTA_USUARIO(IN pCodigoPromotora INT, IN pLoginUsuario VARCHAR(50),
    IN pSituacao VARCHAR(1))
BEGIN
    SELECT G.* FROM GERENTE G
     WHERE (IFNULL(pCodigoPromotora, 0) = 0 OR G.GECODPROM = pCodigoPromotora)
       AND (IFNULL(pSituacao, '') IN ('', 'T') OR G.GEATIVO = pSituacao)
     ORDER BY G.GENOMEGER, G.GECODGER;
END //

-- New supervisor, active; pAtuaNaProposta 'S'/'N'; its code goes back in pCodigoGerente.
DROP PROCEDURE IF EXISTS JD_SP_GERENTEINCLUIR_V2 //
CREATE PROCEDURE JD_SP_GERENTEINCLUIR_V2(IN pCodigoPromotora INT, IN pNomeGerente VARCHAR(100), IN pCPF VARCHAR(14),
    IN pAtuaNaProposta CHAR(1), IN pNumeroCertificacao VARCHAR(30),
    IN pCEP VARCHAR(10), IN pLogradouro VARCHAR(100), IN pNumero VARCHAR(20), IN pComplemento VARCHAR(60),
    IN pBairro VARCHAR(60), IN pCidade VARCHAR(60), IN pUF VARCHAR(2),
    IN pDDDCom VARCHAR(4), IN pTelefoneCom VARCHAR(15), IN pDDDCel VARCHAR(4), IN pTelefoneCel VARCHAR(15),
    IN pEmail VARCHAR(200), IN pLoginCadastro VARCHAR(50), OUT pCodigoGerente INT)
BEGIN
    INSERT INTO GERENTE (GECODPROM, GENOMEGER, GECPF, GEATUAPROP, GENROCERT, GECEPCOM, GEENDCOM, GENRENDCOM,
                         GECMPLTOCOM, GEBAICOM, GECIDCOM, GEUFCOM, GEDDDCOM, GEFONECOM, GEDDDCEL, GEFONECEL,
                         GEEMAIL, GEATIVO, GEDTCAD, GEUSUCAD, GEDTALT, GEUSUALT)
    VALUES (pCodigoPromotora, pNomeGerente, pCPF, IFNULL(pAtuaNaProposta, 'S'), pNumeroCertificacao, pCEP,
            pLogradouro, pNumero, pComplemento, pBairro, pCidade, pUF, pDDDCom, pTelefoneCom, pDDDCel, pTelefoneCel,
            pEmail, 'S', NOW(), pLoginCadastro, NOW(), pLoginCadastro);
    SET pCodigoGerente = LAST_INSERT_ID();
END //

-- The CPF is not changed.
DROP PROCEDURE IF EXISTS JD_SP_GERENTEALTERAR //
CREATE PROCEDURE JD_SP_GERENTEALTERAR(IN pCodigoGerente INT, IN pCodigoPromotora INT, IN pNomeGerente VARCHAR(100),
    IN pAtuaNaProposta CHAR(1), IN pNumeroCertificacao VARCHAR(30),
    IN pCEP VARCHAR(10), IN pLogradouro VARCHAR(100), IN pNumero VARCHAR(20), IN pComplemento VARCHAR(60),
    IN pBairro VARCHAR(60), IN pCidade VARCHAR(60), IN pUF VARCHAR(2),
    IN pDDDCom VARCHAR(4), IN pTelefoneCom VARCHAR(15), IN pDDDCel VARCHAR(4), IN pTelefoneCel VARCHAR(15),
    IN pEmail VARCHAR(200), IN pLoginAlteracao VARCHAR(50))
BEGIN
    UPDATE GERENTE
       SET GECODPROM = pCodigoPromotora, GENOMEGER = pNomeGerente, GEATUAPROP = IFNULL(pAtuaNaProposta, 'S'),
           GENROCERT = pNumeroCertificacao, GECEPCOM = pCEP, GEENDCOM = pLogradouro, GENRENDCOM = pNumero,
           GECMPLTOCOM = pComplemento, GEBAICOM = pBairro, GECIDCOM = pCidade, GEUFCOM = pUF,
           GEDDDCOM = pDDDCom, GEFONECOM = pTelefoneCom, GEDDDCEL = pDDDCel, GEFONECEL = pTelefoneCel,
           GEEMAIL = pEmail, GEDTALT = NOW(), GEUSUALT = pLoginAlteracao
     WHERE GECODGER = pCodigoGerente;
END //

DROP PROCEDURE IF EXISTS JD_SP_GERENTE_ALTERARSTATUS //
CREATE PROCEDURE JD_SP_GERENTE_ALTERARSTATUS(IN pCodigoGerente INT, IN pStatus CHAR(1))
BEGIN
    UPDATE GERENTE SET GEATIVO = pStatus, GEDTALT = NOW() WHERE GECODGER = pCodigoGerente;
END //

-- pContagem 'S' writes the number of rows that match the filters into pTotal; 'N' returns the page
-- (pStartRow rows skipped, pMaxRows rows at most). Codes 0 and empty texts do not filter.
DROP PROCEDURE IF EXISTS JD_SP_GERENTECONSULTA_PAG_USUARIO //
CREATE PROCEDURE JD_SP_GERENTECONSULTA_PAG_USUARIO(IN pLoginUsuario VARCHAR(50), IN pCodigo INT,
    IN pFiltroNome VARCHAR(100), IN pFiltroCidade VARCHAR(60), IN pCodigoMatriz INT, IN pCodigoPromotora INT,
    IN pStatus VARCHAR(20), IN pContagem CHAR(1), IN pStartRow INT, IN pMaxRows INT, INOUT pTotal INT)
BEGIN
    IF pContagem = 'S' THEN
        SELECT COUNT(*) INTO pTotal FROM GERENTE G LEFT JOIN PROMOTORA P ON P.PRCODPROM = G.GECODPROM
         WHERE (IFNULL(pCodigo, 0) = 0 OR G.GECODGER = pCodigo)
           AND (IFNULL(pFiltroNome, '') = '' OR G.GENOMEGER LIKE CONCAT('%', pFiltroNome, '%'))
           AND (IFNULL(pFiltroCidade, '') = '' OR G.GECIDCOM LIKE CONCAT('%', pFiltroCidade, '%'))
           AND (IFNULL(pCodigoMatriz, 0) = 0 OR P.PRCODMAT = pCodigoMatriz)
           AND (IFNULL(pCodigoPromotora, 0) = 0 OR G.GECODPROM = pCodigoPromotora)
           AND (IFNULL(pStatus, '') IN ('', 'T') OR G.GEATIVO = pStatus);
    ELSE
        SELECT G.* FROM GERENTE G LEFT JOIN PROMOTORA P ON P.PRCODPROM = G.GECODPROM
         WHERE (IFNULL(pCodigo, 0) = 0 OR G.GECODGER = pCodigo)
           AND (IFNULL(pFiltroNome, '') = '' OR G.GENOMEGER LIKE CONCAT('%', pFiltroNome, '%'))
           AND (IFNULL(pFiltroCidade, '') = '' OR G.GECIDCOM LIKE CONCAT('%', pFiltroCidade, '%'))
           AND (IFNULL(pCodigoMatriz, 0) = 0 OR P.PRCODMAT = pCodigoMatriz)
           AND (IFNULL(pCodigoPromotora, 0) = 0 OR G.GECODPROM = pCodigoPromotora)
           AND (IFNULL(pStatus, '') IN ('', 'T') OR G.GEATIVO = pStatus)
         ORDER BY G.GENOMEGER, G.GECODGER
         LIMIT pStartRow, pMaxRows;
    END IF;
END //

-- CSV export: every supervisor with the name of its promoter.
DROP PROCEDURE IF EXISTS JD_SP_GERENTE_DATASET_CSV_V1 //
CREATE PROCEDURE JD_SP_GERENTE_DATASET_CSV_V1(IN pLoginUsuario VARCHAR(50))
BEGIN
    SELECT G.GECODGER, G.GECODPROM, P.PRNOMEPROM, G.GENOMEGER, G.GECPF, G.GEATUAPROP, G.GENROCERT, G.GECEPCOM,
           G.GEENDCOM, G.GENRENDCOM, G.GECMPLTOCOM, G.GEBAICOM, G.GECIDCOM, G.GEUFCOM, G.GEDDDCOM, G.GEFONECOM,
           G.GEDDDCEL, G.GEFONECEL, G.GEEMAIL, G.GEATIVO, G.GEDTCAD, G.GEUSUCAD, G.GEDTALT, G.GEUSUALT
      FROM GERENTE G LEFT JOIN PROMOTORA P ON P.PRCODPROM = G.GECODPROM
     ORDER BY G.GECODGER;
END //

DELIMITER ;
