-- Procedures of DispatcherPromotora: promoters (PROMOTORA) of a head office, with their commercial address and
-- phones. The user login some procedures take does not narrow the rows: the database keeps no user permissions.
-- A situation/status of 'T' or empty lists all; 'S'/'N'/'P' filters by PRATIVO.
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_PROMOTORACONSULTA_CODIGO_V5 //
CREATE PROCEDURE JD_SP_PROMOTORACONSULTA_CODIGO_V5(IN pCodigoPromotora INT)
BEGIN
    SELECT P.* FROM PROMOTORA P WHERE P.PRCODPROM = pCodigoPromotora;
END //

DROP PROCEDURE IF EXISTS JD_SP_PROMOTORACONSULTA_DESCRICAO //
CREATE PROCEDURE JD_SP_PROMOTORACONSULTA_DESCRICAO(IN pCodigoPromotora INT, OUT pDescricao VARCHAR(100))
BEGIN
    SET pDescricao = (SELECT PRNOMEPROM FROM PROMOTORA WHERE PRCODPROM = pCodigoPromotora);
END //

DROP PROCEDURE IF EXISTS JD_SP_PROMOTORACONSULTA_CODEXT_V5 //
CREATE PROCEDURE JD_SP_PROMOTORACONSULTA_CODEXT_V5(IN pCodigoExterno VARCHAR(30))
BEGIN
    SELECT P.* FROM PROMOTORA P WHERE P.PRCODEXT = pCodigoExterno ORDER BY P.PRCODPROM;
END //

DROP PROCEDURE IF EXISTS JD_SP_PROMOTORACONSULTA_CODEXTRET_V5 //
CREATE PROCEDURE JD_SP_PROMOTORACONSULTA_CODEXTRET_V5(IN pCodigoExternoRetencao VARCHAR(30))
BEGIN
    SELECT P.* FROM PROMOTORA P WHERE P.PRCODEXTRET = pCodigoExternoRetencao ORDER BY P.PRCODPROM;
END //

DROP PROCEDURE IF EXISTS JD_SP_PROMOTORACONSULTA_CNPJ_V6 //
CREATE PROCEDURE JD_SP_PROMOTORACONSULTA_CNPJ_V6(IN pCNPJ VARCHAR(20))
BEGIN
    SELECT P.* FROM PROMOTORA P WHERE P.PRCNPJ = pCNPJ ORDER BY P.PRCODPROM;
END //

-- Promoters of a head office (0 = all head offices) in a situation.
DROP PROCEDURE IF EXISTS JD_SP_PROMOTORACONSULTA_USUARIO_V5 //
CREATE PROCEDURE JD_SP_PROMOTORACONSULTA_USUARIO_V5(IN pCodigoMatriz INT, IN pLoginUsuario VARCHAR(50),
    IN pSituacao VARCHAR(1))
BEGIN
    SELECT P.* FROM PROMOTORA P
     WHERE (IFNULL(pCodigoMatriz, 0) = 0 OR P.PRCODMAT = pCodigoMatriz)
       AND (IFNULL(pSituacao, '') IN ('', 'T') OR P.PRATIVO = pSituacao)
     ORDER BY P.PRNOMEPROM, P.PRCODPROM;
END //

-- The promoter of a store: loja > operador > gerente > promotora.
DROP PROCEDURE IF EXISTS JD_SP_PROMOTORACONSULTA_LOJA_V6 //
CREATE PROCEDURE JD_SP_PROMOTORACONSULTA_LOJA_V6(IN pCodigoLoja INT)
BEGIN
    SELECT P.* FROM LOJA L
      JOIN OPERADOR O ON O.OPCODOPE = L.LOCODOPE
      JOIN GERENTE G ON G.GECODGER = O.OPCODGER
      JOIN PROMOTORA P ON P.PRCODPROM = G.GECODPROM
     WHERE L.LOCODLOJA = pCodigoLoja;
END //

-- Code, name and CNPJ of the promoters in a situation (the permission list).
DROP PROCEDURE IF EXISTS JD_SP_PROMOTORACONSULTA_LISTAV4 //
CREATE PROCEDURE JD_SP_PROMOTORACONSULTA_LISTAV4(IN pSituacao VARCHAR(1))
BEGIN
    SELECT PRCODPROM, PRNOMEPROM, PRCNPJ FROM PROMOTORA
     WHERE IFNULL(pSituacao, '') IN ('', 'T') OR PRATIVO = pSituacao
     ORDER BY PRNOMEPROM, PRCODPROM;
END //

-- New promoter, active; its code goes back in pCodigoPromotora.
DROP PROCEDURE IF EXISTS JD_SP_PROMOTORA_INCLUIR_V6 //
CREATE PROCEDURE JD_SP_PROMOTORA_INCLUIR_V6(IN pCodigoMatriz INT, IN pNomePromotora VARCHAR(100), IN pCNPJ VARCHAR(20),
    IN pCEP VARCHAR(10), IN pLogradouro VARCHAR(100), IN pNumero VARCHAR(20), IN pComplemento VARCHAR(60),
    IN pBairro VARCHAR(60), IN pCidade VARCHAR(60), IN pUF VARCHAR(2),
    IN pDDDCom VARCHAR(4), IN pTelefoneCom VARCHAR(15), IN pDDDCel VARCHAR(4), IN pTelefoneCel VARCHAR(15),
    IN pEmails VARCHAR(500), IN pCodigoPlano INT, IN pValorMeta DECIMAL(15,2), IN pCodigoExterno VARCHAR(30),
    IN pCodigoBancoRetencao VARCHAR(30), IN pRetencao CHAR(1), IN pCodigoPVRetencao INT, IN pSubstabelecido CHAR(1),
    IN pBanco VARCHAR(10), IN pAgencia VARCHAR(10), IN pConta VARCHAR(20), IN pContaDV VARCHAR(2),
    IN pLoginCadastro VARCHAR(50), IN pGerenteResponsavel VARCHAR(100), IN pUrlWebHook VARCHAR(300),
    IN pApiKey VARCHAR(300), IN pUrlWebHook2 VARCHAR(300), IN pApiKey2 VARCHAR(300), OUT pCodigoPromotora INT)
BEGIN
    INSERT INTO PROMOTORA (PRCODMAT, PRNOMEPROM, PRCNPJ, PRCEPCOM, PRENDCOM, PRNRENDCOM, PRCMPLTOCOM, PRBAICOM,
                           PRCIDCOM, PRUFCOM, PRDDDCOM, PRFONECOM, PRDDDCEL, PRFONECEL, PREMAIL, PRATIVO, PRCODPLANO,
                           PRVLRMETA, PRCODEXT, PRCODEXTRET, PRRETENCAO, PRCODPVRET, PRSUBSTABELECIDO,
                           PRNRBCO, PRNRAGE, PRNRCONTA, PRCONTADV, PRGERENTERESP, PRURLWEBHOOK, PRAPIKEY,
                           PRURLWEBHOOK2, PRAPIKEY2, PRDTCAD, PRUSUCAD, PRDTALT, PRUSUALT)
    VALUES (pCodigoMatriz, pNomePromotora, pCNPJ, pCEP, pLogradouro, pNumero, pComplemento, pBairro,
            pCidade, pUF, pDDDCom, pTelefoneCom, pDDDCel, pTelefoneCel, pEmails, 'S', IFNULL(pCodigoPlano, 0),
            IFNULL(pValorMeta, 0), pCodigoExterno, pCodigoBancoRetencao, IFNULL(pRetencao, 'N'),
            IFNULL(pCodigoPVRetencao, 0), IFNULL(pSubstabelecido, 'N'),
            pBanco, pAgencia, pConta, pContaDV, pGerenteResponsavel, pUrlWebHook, pApiKey,
            pUrlWebHook2, pApiKey2, NOW(), pLoginCadastro, NOW(), pLoginCadastro);
    SET pCodigoPromotora = LAST_INSERT_ID();
END //

-- The CNPJ and the consultation plan are not changed.
DROP PROCEDURE IF EXISTS JD_SP_PROMOTORA_ALTERAR_V7 //
CREATE PROCEDURE JD_SP_PROMOTORA_ALTERAR_V7(IN pCodigoPromotora INT, IN pCodigoMatriz INT, IN pNomePromotora VARCHAR(100),
    IN pCEP VARCHAR(10), IN pLogradouro VARCHAR(100), IN pNumero VARCHAR(20), IN pComplemento VARCHAR(60),
    IN pBairro VARCHAR(60), IN pCidade VARCHAR(60), IN pUF VARCHAR(2),
    IN pDDDCom VARCHAR(4), IN pTelefoneCom VARCHAR(15), IN pDDDCel VARCHAR(4), IN pTelefoneCel VARCHAR(15),
    IN pEmails VARCHAR(500), IN pValorMeta DECIMAL(15,2), IN pCodigoExterno VARCHAR(30),
    IN pCodigoBancoRetencao VARCHAR(30), IN pRetencao CHAR(1), IN pCodigoPVRetencao INT, IN pSubstabelecido CHAR(1),
    IN pBanco VARCHAR(10), IN pAgencia VARCHAR(10), IN pConta VARCHAR(20), IN pContaDV VARCHAR(2),
    IN pLoginAlteracao VARCHAR(50), IN pGerenteResponsavel VARCHAR(100), IN pUrlWebHook VARCHAR(300),
    IN pApiKey VARCHAR(300), IN pUrlWebHook2 VARCHAR(300), IN pApiKey2 VARCHAR(300))
BEGIN
    UPDATE PROMOTORA
       SET PRCODMAT = pCodigoMatriz, PRNOMEPROM = pNomePromotora, PRCEPCOM = pCEP, PRENDCOM = pLogradouro,
           PRNRENDCOM = pNumero, PRCMPLTOCOM = pComplemento, PRBAICOM = pBairro, PRCIDCOM = pCidade, PRUFCOM = pUF,
           PRDDDCOM = pDDDCom, PRFONECOM = pTelefoneCom, PRDDDCEL = pDDDCel, PRFONECEL = pTelefoneCel,
           PREMAIL = pEmails, PRVLRMETA = IFNULL(pValorMeta, 0), PRCODEXT = pCodigoExterno,
           PRCODEXTRET = pCodigoBancoRetencao, PRRETENCAO = IFNULL(pRetencao, 'N'),
           PRCODPVRET = IFNULL(pCodigoPVRetencao, 0), PRSUBSTABELECIDO = IFNULL(pSubstabelecido, 'N'),
           PRNRBCO = pBanco, PRNRAGE = pAgencia, PRNRCONTA = pConta, PRCONTADV = pContaDV,
           PRGERENTERESP = pGerenteResponsavel, PRURLWEBHOOK = pUrlWebHook, PRAPIKEY = pApiKey,
           PRURLWEBHOOK2 = pUrlWebHook2, PRAPIKEY2 = pApiKey2, PRDTALT = NOW(), PRUSUALT = pLoginAlteracao
     WHERE PRCODPROM = pCodigoPromotora;
END //

DROP PROCEDURE IF EXISTS JD_SP_PROMOTORA_ALTERARSTATUS //
CREATE PROCEDURE JD_SP_PROMOTORA_ALTERARSTATUS(IN pCodigoPromotora INT, IN pStatus CHAR(1))
BEGIN
    UPDATE PROMOTORA SET PRATIVO = pStatus, PRDTALT = NOW() WHERE PRCODPROM = pCodigoPromotora;
END //

-- pContagem 'S' writes the number of rows that match the filters into pTotal; 'N' returns the page
-- (pStartRow rows skipped, pMaxRows rows at most). Code 0, empty texts and head office '' or '0' do not filter.
DROP PROCEDURE IF EXISTS JD_SP_PROMOTORACONSULTA_PAG_USUARIO_V5 //
CREATE PROCEDURE JD_SP_PROMOTORACONSULTA_PAG_USUARIO_V5(IN pLoginUsuario VARCHAR(50), IN pCodigo INT,
    IN pFiltroNome VARCHAR(100), IN pCodigoMatriz VARCHAR(20), IN pStatus VARCHAR(20), IN pContagem CHAR(1),
    IN pStartRow INT, IN pMaxRows INT, INOUT pTotal INT)
BEGIN
    DECLARE vMatriz INT DEFAULT CAST(IFNULL(NULLIF(TRIM(pCodigoMatriz), ''), '0') AS SIGNED);
    IF pContagem = 'S' THEN
        SELECT COUNT(*) INTO pTotal FROM PROMOTORA P
         WHERE (IFNULL(pCodigo, 0) = 0 OR P.PRCODPROM = pCodigo)
           AND (IFNULL(pFiltroNome, '') = '' OR P.PRNOMEPROM LIKE CONCAT('%', pFiltroNome, '%'))
           AND (vMatriz = 0 OR P.PRCODMAT = vMatriz)
           AND (IFNULL(pStatus, '') IN ('', 'T') OR P.PRATIVO = pStatus);
    ELSE
        SELECT P.* FROM PROMOTORA P
         WHERE (IFNULL(pCodigo, 0) = 0 OR P.PRCODPROM = pCodigo)
           AND (IFNULL(pFiltroNome, '') = '' OR P.PRNOMEPROM LIKE CONCAT('%', pFiltroNome, '%'))
           AND (vMatriz = 0 OR P.PRCODMAT = vMatriz)
           AND (IFNULL(pStatus, '') IN ('', 'T') OR P.PRATIVO = pStatus)
         ORDER BY P.PRNOMEPROM, P.PRCODPROM
         LIMIT pStartRow, pMaxRows;
    END IF;
END //

-- CSV export: every promoter with the name of its head office, without the webhook keys.
DROP PROCEDURE IF EXISTS JD_SP_PROMOTORA_DATASET_CSV_V2 //
CREATE PROCEDURE JD_SP_PROMOTORA_DATASET_CSV_V2(IN pLoginUsuario VARCHAR(50))
BEGIN
    SELECT P.PRCODPROM, P.PRCODMAT, M.MANOMEMAT, P.PRNOMEPROM, P.PRCNPJ, P.PRCEPCOM, P.PRENDCOM, P.PRNRENDCOM,
           P.PRCMPLTOCOM, P.PRBAICOM, P.PRCIDCOM, P.PRUFCOM, P.PRDDDCOM, P.PRFONECOM, P.PRDDDCEL, P.PRFONECEL,
           P.PREMAIL, P.PRATIVO, P.PRCODPLANO, P.PRVLRMETA, P.PRCODEXT, P.PRCODEXTRET, P.PRRETENCAO, P.PRCODPVRET,
           P.PRSUBSTABELECIDO, P.PRNRBCO, P.PRNRAGE, P.PRNRCONTA, P.PRCONTADV, P.PRGERENTERESP, P.PRURLWEBHOOK,
           P.PRURLWEBHOOK2, P.PRDTCAD, P.PRUSUCAD, P.PRDTALT, P.PRUSUALT
      FROM PROMOTORA P LEFT JOIN MATRIZ M ON M.MACODMAT = P.PRCODMAT
     ORDER BY P.PRCODPROM;
END //

-- Promoters of a head office (0 = all) in a situation, for a combo box.
DROP PROCEDURE IF EXISTS JD_SP_PROMOTORACONSULTA_COMBOBOX_V2 //
CREATE PROCEDURE JD_SP_PROMOTORACONSULTA_COMBOBOX_V2(IN pCodigoMatriz INT, IN pSituacao VARCHAR(1))
BEGIN
    SELECT P.* FROM PROMOTORA P
     WHERE (IFNULL(pCodigoMatriz, 0) = 0 OR P.PRCODMAT = pCodigoMatriz)
       AND (IFNULL(pSituacao, '') IN ('', 'T') OR P.PRATIVO = pSituacao)
     ORDER BY P.PRNOMEPROM, P.PRCODPROM;
END //

DELIMITER ;
