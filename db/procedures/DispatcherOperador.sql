-- Procedures of DispatcherOperador: operators (OPERADOR) under a supervisor, with their commercial address and
-- phones; rows carry GECODPROM, the supervisor's promoter. The user login some procedures take does not narrow the
-- rows: the database keeps no user permissions. A situation/status of 'T' or empty lists all; 'S'/'N'/'P'
-- filters by OPATIVO.
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_OPERADORCONSULTA_CODIGO_V2 //
CREATE PROCEDURE JD_SP_OPERADORCONSULTA_CODIGO_V2(IN pCodigoOperador INT)
BEGIN
    SELECT O.*, G.GECODPROM FROM OPERADOR O LEFT JOIN GERENTE G ON G.GECODGER = O.OPCODGER
     WHERE O.OPCODOPE = pCodigoOperador;
END //

DROP PROCEDURE IF EXISTS JD_SP_OPERADORCONSULTA_DESCRICAO //
CREATE PROCEDURE JD_SP_OPERADORCONSULTA_DESCRICAO(IN pCodigoOperador INT, OUT pDescricao VARCHAR(100))
BEGIN
    SET pDescricao = (SELECT OPNOMEOPE FROM OPERADOR WHERE OPCODOPE = pCodigoOperador);
END //

DROP PROCEDURE IF EXISTS JD_SP_OPERADORCONSULTA_CPF_V2 //
CREATE PROCEDURE JD_SP_OPERADORCONSULTA_CPF_V2(IN pCPF VARCHAR(14))
BEGIN
    SELECT O.*, G.GECODPROM FROM OPERADOR O LEFT JOIN GERENTE G ON G.GECODGER = O.OPCODGER
     WHERE O.OPCPF = pCPF ORDER BY O.OPCODOPE;
END //

-- Operators of a supervisor (0 = all supervisors) in a situation.
DROP PROCEDURE IF EXISTS JD_SP_OPERADORCONSULTA_USUARIO_V2 //
CREATE PROCEDURE JD_SP_OPERADORCONSULTA_USUARIO_V2(IN pCodigoGerente INT, IN pLoginUsuario VARCHAR(50),
    IN pSituacao VARCHAR(1))
BEGIN
    SELECT O.*, G.GECODPROM FROM OPERADOR O LEFT JOIN GERENTE G ON G.GECODGER = O.OPCODGER
     WHERE (IFNULL(pCodigoGerente, 0) = 0 OR O.OPCODGER = pCodigoGerente)
       AND (IFNULL(pSituacao, '') IN ('', 'T') OR O.OPATIVO = pSituacao)
     ORDER BY O.OPNOMEOPE, O.OPCODOPE;
END //

-- New operator, active; pEmails is the ';'-ended list, pAtuaNaProposta 'S'/'N', pCodigoBanco is kept in OPCODEXT;
-- its code goes back in pCodigoOperador.
DROP PROCEDURE IF EXISTS JD_SP_OPERADORINCLUIR //
CREATE PROCEDURE JD_SP_OPERADORINCLUIR(IN pCodigoGerente INT, IN pNomeOperador VARCHAR(100), IN pCPF VARCHAR(14),
    IN pNumeroCertificacao VARCHAR(30),
    IN pCEP VARCHAR(10), IN pLogradouro VARCHAR(100), IN pNumero VARCHAR(20), IN pComplemento VARCHAR(60),
    IN pBairro VARCHAR(60), IN pCidade VARCHAR(60), IN pUF VARCHAR(2),
    IN pDDDCom VARCHAR(4), IN pTelefoneCom VARCHAR(15), IN pDDDCel VARCHAR(4), IN pTelefoneCel VARCHAR(15),
    IN pEmails VARCHAR(500), IN pAtuaNaProposta CHAR(1), IN pCodigoBanco VARCHAR(30), IN pLoginCadastro VARCHAR(50),
    OUT pCodigoOperador INT)
BEGIN
    INSERT INTO OPERADOR (OPCODGER, OPNOMEOPE, OPCPF, OPNROCERT, OPCEPCOM, OPENDCOM, OPNRENDCOM, OPCMPLTOCOM,
                          OPBAICOM, OPCIDCOM, OPUFCOM, OPDDDCOM, OPFONECOM, OPDDDCEL, OPFONECEL, OPEMAIL,
                          OPATUAPROP, OPCODEXT, OPATIVO, OPDTCAD, OPUSUCAD, OPDTALT, OPUSUALT)
    VALUES (pCodigoGerente, pNomeOperador, pCPF, pNumeroCertificacao, pCEP, pLogradouro, pNumero, pComplemento,
            pBairro, pCidade, pUF, pDDDCom, pTelefoneCom, pDDDCel, pTelefoneCel, pEmails,
            IFNULL(pAtuaNaProposta, 'S'), pCodigoBanco, 'S', NOW(), pLoginCadastro, NOW(), pLoginCadastro);
    SET pCodigoOperador = LAST_INSERT_ID();
END //

-- The CPF is not changed.
DROP PROCEDURE IF EXISTS JD_SP_OPERADORALTERAR //
CREATE PROCEDURE JD_SP_OPERADORALTERAR(IN pCodigoOperador INT, IN pCodigoGerente INT, IN pNomeOperador VARCHAR(100),
    IN pNumeroCertificacao VARCHAR(30),
    IN pCEP VARCHAR(10), IN pLogradouro VARCHAR(100), IN pNumero VARCHAR(20), IN pComplemento VARCHAR(60),
    IN pBairro VARCHAR(60), IN pCidade VARCHAR(60), IN pUF VARCHAR(2),
    IN pDDDCom VARCHAR(4), IN pTelefoneCom VARCHAR(15), IN pDDDCel VARCHAR(4), IN pTelefoneCel VARCHAR(15),
    IN pEmails VARCHAR(500), IN pAtuaNaProposta CHAR(1), IN pCodigoBanco VARCHAR(30), IN pLoginAlteracao VARCHAR(50))
BEGIN
    UPDATE OPERADOR
       SET OPCODGER = pCodigoGerente, OPNOMEOPE = pNomeOperador, OPNROCERT = pNumeroCertificacao, OPCEPCOM = pCEP,
           OPENDCOM = pLogradouro, OPNRENDCOM = pNumero, OPCMPLTOCOM = pComplemento, OPBAICOM = pBairro,
           OPCIDCOM = pCidade, OPUFCOM = pUF, OPDDDCOM = pDDDCom, OPFONECOM = pTelefoneCom, OPDDDCEL = pDDDCel,
           OPFONECEL = pTelefoneCel, OPEMAIL = pEmails, OPATUAPROP = IFNULL(pAtuaNaProposta, 'S'),
           OPCODEXT = pCodigoBanco, OPDTALT = NOW(), OPUSUALT = pLoginAlteracao
     WHERE OPCODOPE = pCodigoOperador;
END //

DROP PROCEDURE IF EXISTS JD_SP_OPERADOR_ALTERARSTATUS //
CREATE PROCEDURE JD_SP_OPERADOR_ALTERARSTATUS(IN pCodigoOperador INT, IN pStatus CHAR(1))
BEGIN
    UPDATE OPERADOR SET OPATIVO = pStatus, OPDTALT = NOW() WHERE OPCODOPE = pCodigoOperador;
END //

-- pContagem 'S' writes the number of rows that match the filters into pTotal; 'N' returns the page
-- (pStartRow rows skipped, pMaxRows rows at most). Code 0, empty texts and codes '' or '0' do not filter.
DROP PROCEDURE IF EXISTS JD_SP_OPERADORCONSULTA_PAG_USUARIO_V2 //
CREATE PROCEDURE JD_SP_OPERADORCONSULTA_PAG_USUARIO_V2(IN pLoginUsuario VARCHAR(50), IN pCodigo INT,
    IN pCpf VARCHAR(14), IN pFiltroNome VARCHAR(100), IN pFiltroCidade VARCHAR(60), IN pCodigoMatriz VARCHAR(20),
    IN pCodigoPromotora VARCHAR(20), IN pCodigoGerente VARCHAR(20), IN pStatus VARCHAR(20), IN pContagem CHAR(1),
    IN pStartRow INT, IN pMaxRows INT, INOUT pTotal INT)
BEGIN
    DECLARE vMatriz INT DEFAULT CAST(IFNULL(NULLIF(TRIM(pCodigoMatriz), ''), '0') AS SIGNED);
    DECLARE vPromotora INT DEFAULT CAST(IFNULL(NULLIF(TRIM(pCodigoPromotora), ''), '0') AS SIGNED);
    DECLARE vGerente INT DEFAULT CAST(IFNULL(NULLIF(TRIM(pCodigoGerente), ''), '0') AS SIGNED);
    IF pContagem = 'S' THEN
        SELECT COUNT(*) INTO pTotal FROM OPERADOR O
          LEFT JOIN GERENTE G ON G.GECODGER = O.OPCODGER
          LEFT JOIN PROMOTORA P ON P.PRCODPROM = G.GECODPROM
         WHERE (IFNULL(pCodigo, 0) = 0 OR O.OPCODOPE = pCodigo)
           AND (IFNULL(pCpf, '') = '' OR O.OPCPF = pCpf)
           AND (IFNULL(pFiltroNome, '') = '' OR O.OPNOMEOPE LIKE CONCAT('%', pFiltroNome, '%'))
           AND (IFNULL(pFiltroCidade, '') = '' OR O.OPCIDCOM LIKE CONCAT('%', pFiltroCidade, '%'))
           AND (vMatriz = 0 OR P.PRCODMAT = vMatriz)
           AND (vPromotora = 0 OR G.GECODPROM = vPromotora)
           AND (vGerente = 0 OR O.OPCODGER = vGerente)
           AND (IFNULL(pStatus, '') IN ('', 'T') OR O.OPATIVO = pStatus);
    ELSE
        SELECT O.*, G.GECODPROM FROM OPERADOR O
          LEFT JOIN GERENTE G ON G.GECODGER = O.OPCODGER
          LEFT JOIN PROMOTORA P ON P.PRCODPROM = G.GECODPROM
         WHERE (IFNULL(pCodigo, 0) = 0 OR O.OPCODOPE = pCodigo)
           AND (IFNULL(pCpf, '') = '' OR O.OPCPF = pCpf)
           AND (IFNULL(pFiltroNome, '') = '' OR O.OPNOMEOPE LIKE CONCAT('%', pFiltroNome, '%'))
           AND (IFNULL(pFiltroCidade, '') = '' OR O.OPCIDCOM LIKE CONCAT('%', pFiltroCidade, '%'))
           AND (vMatriz = 0 OR P.PRCODMAT = vMatriz)
           AND (vPromotora = 0 OR G.GECODPROM = vPromotora)
           AND (vGerente = 0 OR O.OPCODGER = vGerente)
           AND (IFNULL(pStatus, '') IN ('', 'T') OR O.OPATIVO = pStatus)
         ORDER BY O.OPNOMEOPE, O.OPCODOPE
         LIMIT pStartRow, pMaxRows;
    END IF;
END //

-- CSV export: every operator with the names of its supervisor and promoter.
DROP PROCEDURE IF EXISTS JD_SP_OPERADOR_DATASET_CSV_V1 //
CREATE PROCEDURE JD_SP_OPERADOR_DATASET_CSV_V1(IN pLoginUsuario VARCHAR(50))
BEGIN
    SELECT O.OPCODOPE, O.OPCODGER, G.GENOMEGER, G.GECODPROM, P.PRNOMEPROM, O.OPNOMEOPE, O.OPCPF, O.OPNROCERT,
           O.OPCEPCOM, O.OPENDCOM, O.OPNRENDCOM, O.OPCMPLTOCOM, O.OPBAICOM, O.OPCIDCOM, O.OPUFCOM, O.OPDDDCOM,
           O.OPFONECOM, O.OPDDDCEL, O.OPFONECEL, O.OPEMAIL, O.OPATUAPROP, O.OPCODEXT, O.OPATIVO,
           O.OPDTCAD, O.OPUSUCAD, O.OPDTALT, O.OPUSUALT
      FROM OPERADOR O
      LEFT JOIN GERENTE G ON G.GECODGER = O.OPCODGER
      LEFT JOIN PROMOTORA P ON P.PRCODPROM = G.GECODPROM
     ORDER BY O.OPCODOPE;
END //

DELIMITER ;
