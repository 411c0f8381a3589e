-- Procedures of DispatcherLoja: stores (LOJA) under an operator, with their commercial address and phones; rows
-- carry OPNOMEOPE, the operator's name. The user login some procedures take does not narrow the rows: the database
-- keeps no user permissions. A situation/status of 'T' or empty lists all; 'S'/'N'/'P' filters by LOATIVO.
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_LOJACONSULTA_CODIGO_V3 //
CREATE PROCEDURE JD_SP_LOJACONSULTA_CODIGO_V3(IN pCodigoLoja INT)
BEGIN
    SELECT L.*, O.OPNOMEOPE FROM LOJA L LEFT JOIN OPERADOR O ON O.OPCODOPE = L.LOCODOPE
     WHERE L.LOCODLOJA = pCodigoLoja;
END //

DROP PROCEDURE IF EXISTS JD_SP_LOJACONSULTA_DESCRICAO //
CREATE PROCEDURE JD_SP_LOJACONSULTA_DESCRICAO(IN pCodigoLoja INT, OUT pDescricao VARCHAR(100))
BEGIN
    SET pDescricao = (SELECT LONOMELOJA FROM LOJA WHERE LOCODLOJA = pCodigoLoja);
END //

DROP PROCEDURE IF EXISTS JD_SP_LOJACONSULTA_CNPJ_V3 //
CREATE PROCEDURE JD_SP_LOJACONSULTA_CNPJ_V3(IN pCNPJ VARCHAR(20))
BEGIN
    SELECT L.*, O.OPNOMEOPE FROM LOJA L LEFT JOIN OPERADOR O ON O.OPCODOPE = L.LOCODOPE
     WHERE L.LOCNPJ = pCNPJ ORDER BY L.LOCODLOJA;
END //

-- Active stores of a promoter that do their own retention (LOTPRETENC 'P').
DROP PROCEDURE IF EXISTS JD_SP_LOJACONSULTA_RETENCAO //
CREATE PROCEDURE JD_SP_LOJACONSULTA_RETENCAO(IN pCodigoPromotora INT)
BEGIN
    SELECT L.LOCODLOJA, L.LONOMELOJA, L.LOCNPJ FROM LOJA L
      JOIN OPERADOR O ON O.OPCODOPE = L.LOCODOPE
      JOIN GERENTE G ON G.GECODGER = O.OPCODGER
     WHERE G.GECODPROM = pCodigoPromotora AND L.LOTPRETENC = 'P' AND L.LOATIVO = 'S'
     ORDER BY L.LONOMELOJA, L.LOCODLOJA;
END //

-- Stores of an operator (0 = all operators) in a situation.
DROP PROCEDURE IF EXISTS JD_SP_LOJACONSULTA_USUARIO_V3 //
CREATE PROCEDURE JD_SP_LOJACONSULTA_USUARIO_V3(IN pCodigoOperador INT, IN pLoginUsuario VARCHAR(50),
    IN pSituacao VARCHAR(1))
BEGIN
    SELECT L.*, O.OPNOMEOPE FROM LOJA L LEFT JOIN OPERADOR O ON O.OPCODOPE = L.LOCODOPE
     WHERE (IFNULL(pCodigoOperador, 0) = 0 OR L.LOCODOPE = pCodigoOperador)
       AND (IFNULL(pSituacao, '') IN ('', 'T') OR L.LOATIVO = pSituacao)
     ORDER BY L.LONOMELOJA, L.LOCODLOJA;
END //

-- Stores through which an operator can sell products: the operator's active stores.
DROP PROCEDURE IF EXISTS JD_SP_LOJAPRODUTOCONSULTA_OPERADOR_V3 //
CREATE PROCEDURE JD_SP_LOJAPRODUTOCONSULTA_OPERADOR_V3(IN pCodigoOperador INT, IN pLoginUsuario VARCHAR(50))
BEGIN
    SELECT L.*, O.OPNOMEOPE FROM LOJA L JOIN OPERADOR O ON O.OPCODOPE = L.LOCODOPE
     WHERE L.LOCODOPE = pCodigoOperador AND L.LOATIVO = 'S'
     ORDER BY L.LONOMELOJA, L.LOCODLOJA;
END //

-- Stores through which a promoter's operators can sell products: the promoter's active stores (0 = all promoters).
DROP PROCEDURE IF EXISTS JD_SP_LOJAPRODUTOCONSULTA_USUARIO_V3 //
CREATE PROCEDURE JD_SP_LOJAPRODUTOCONSULTA_USUARIO_V3(IN pLoginUsuario VARCHAR(50), IN pCodigoPromotora INT)
BEGIN
    SELECT L.*, O.OPNOMEOPE FROM LOJA L
      JOIN OPERADOR O ON O.OPCODOPE = L.LOCODOPE
      JOIN GERENTE G ON G.GECODGER = O.OPCODGER
     WHERE (IFNULL(pCodigoPromotora, 0) = 0 OR G.GECODPROM = pCodigoPromotora) AND L.LOATIVO = 'S'
     ORDER BY L.LONOMELOJA, L.LOCODLOJA;
END //

-- New store, active; pTipoPessoa 'F'/'J', flags 'S'/'N', pTipoRetencao 'P'/'T'/'N'; its code goes back in pCodigoLoja.
DROP PROCEDURE IF EXISTS JD_SP_LOJA_INCLUIR_V3 //
CREATE PROCEDURE JD_SP_LOJA_INCLUIR_V3(IN pCodigoOperador INT, IN pNomeLoja VARCHAR(100), IN pTipoPessoa VARCHAR(1),
    IN pCNPJ VARCHAR(20), IN pPorte VARCHAR(30), IN pSituacaoCadastral VARCHAR(30), IN pObservacao VARCHAR(500),
    IN pCEP VARCHAR(10), IN pLogradouro VARCHAR(100), IN pNumero VARCHAR(20), IN pComplemento VARCHAR(60),
    IN pBairro VARCHAR(60), IN pCidade VARCHAR(60), IN pUF VARCHAR(2),
    IN pDDDCom VARCHAR(4), IN pTelefoneCom VARCHAR(15), IN pDDDCel VARCHAR(4), IN pTelefoneCel VARCHAR(15),
    IN pEmail VARCHAR(200), IN pNomeBeneficiario VARCHAR(100), IN pCGCBeneficiario VARCHAR(20),
    IN pNumeroBanco VARCHAR(10), IN pNumeroAgencia VARCHAR(10), IN pDVAgencia VARCHAR(2), IN pNumeroConta VARCHAR(20),
    IN pDVConta VARCHAR(2), IN pLojaBalcao CHAR(1), IN pBloqueiaNaoPerturbe CHAR(1), IN pTipoRetencao CHAR(1),
    IN pCodigoLojaRetencao INT, IN pCRECI INT, IN pLoginCadastro VARCHAR(50), OUT pCodigoLoja INT)
BEGIN
    INSERT INTO LOJA (LOCODOPE, LONOMELOJA, LOTPFJ, LOCNPJ, LOPORTE, LOSITCAD, LOOBSERVACAO, LOCEPCOM, LOENDCOM,
                      LONRENDCOM, LOCMPLTOCOM, LOBAICOM, LOCIDCOM, LOUFCOM, LODDDCOM, LOFONECOM, LODDDCEL, LOFONECEL,
                      LOEMAIL, LOBNFNOME, LOBNFCGC, LONRBCO, LONRAGE, LODVAGE, LONRCC, LODVCC, LOBALCAO,
                      LOBLQNAOPERT, LOTPRETENC, LOCODLJRET, LOCRECI, LOATIVO, LODTCAD, LOUSUCAD, LODTALT, LOUSUALT)
    VALUES (pCodigoOperador, pNomeLoja, pTipoPessoa, pCNPJ, pPorte, pSituacaoCadastral, pObservacao, pCEP, pLogradouro,
            pNumero, pComplemento, pBairro, pCidade, pUF, pDDDCom, pTelefoneCom, pDDDCel, pTelefoneCel,
            pEmail, pNomeBeneficiario, pCGCBeneficiario, pNumeroBanco, pNumeroAgencia, pDVAgencia, pNumeroConta,
            pDVConta, IFNULL(pLojaBalcao, 'N'), IFNULL(pBloqueiaNaoPerturbe, 'N'), IFNULL(pTipoRetencao, 'N'),
            IFNULL(pCodigoLojaRetencao, 0), IFNULL(pCRECI, 0), 'S', NOW(), pLoginCadastro, NOW(), pLoginCadastro);
    SET pCodigoLoja = LAST_INSERT_ID();
END //

-- Person type and CNPJ are not changed; score access and consultation plan are set here only.
DROP PROCEDURE IF EXISTS JD_SP_LOJA_ALTERAR_V3 //
CREATE PROCEDURE JD_SP_LOJA_ALTERAR_V3(IN pCodigoLoja INT, IN pCodigoOperador INT, IN pNomeLoja VARCHAR(100),
    IN pPorte VARCHAR(30), IN pSituacaoCadastral VARCHAR(30), IN pObservacao VARCHAR(500),
    IN pCEP VARCHAR(10), IN pLogradouro VARCHAR(100), IN pNumero VARCHAR(20), IN pComplemento VARCHAR(60),
    IN pBairro VARCHAR(60), IN pCidade VARCHAR(60), IN pUF VARCHAR(2),
    IN pDDDCom VARCHAR(4), IN pTelefoneCom VARCHAR(15), IN pDDDCel VARCHAR(4), IN pTelefoneCel VARCHAR(15),
    IN pEmail VARCHAR(200), IN pNomeBeneficiario VARCHAR(100), IN pCGCBeneficiario VARCHAR(20),
    IN pNumeroBanco VARCHAR(10), IN pNumeroAgencia VARCHAR(10), IN pDVAgencia VARCHAR(2), IN pNumeroConta VARCHAR(20),
    IN pDVConta VARCHAR(2), IN pAcessoScore CHAR(1), IN pCodigoPlano INT, IN pLojaBalcao CHAR(1),
    IN pBloqueiaNaoPerturbe CHAR(1), IN pTipoRetencao CHAR(1), IN pCodigoLojaRetencao INT, IN pCRECI INT,
    IN pLoginAlteracao VARCHAR(50))
BEGIN
    UPDATE LOJA
       SET LOCODOPE = pCodigoOperador, LONOMELOJA = pNomeLoja, LOPORTE = pPorte, LOSITCAD = pSituacaoCadastral,
           LOOBSERVACAO = pObservacao, LOCEPCOM = pCEP, LOENDCOM = pLogradouro, LONRENDCOM = pNumero,
           LOCMPLTOCOM = pComplemento, LOBAICOM = pBairro, LOCIDCOM = pCidade, LOUFCOM = pUF,
           LODDDCOM = pDDDCom, LOFONECOM = pTelefoneCom, LODDDCEL = pDDDCel, LOFONECEL = pTelefoneCel,
           LOEMAIL = pEmail, LOBNFNOME = pNomeBeneficiario, LOBNFCGC = pCGCBeneficiario, LONRBCO = pNumeroBanco,
           LONRAGE = pNumeroAgencia, LODVAGE = pDVAgencia, LONRCC = pNumeroConta, LODVCC = pDVConta,
           LOACESCORE = IFNULL(pAcessoScore, 'N'), LOCODPLANO = IFNULL(pCodigoPlano, 0),
           LOBALCAO = IFNULL(pLojaBalcao, 'N'), LOBLQNAOPERT = IFNULL(pBloqueiaNaoPerturbe, 'N'),
           LOTPRETENC = IFNULL(pTipoRetencao, 'N'), LOCODLJRET = IFNULL(pCodigoLojaRetencao, 0),
           LOCRECI = IFNULL(pCRECI, 0), LODTALT = NOW(), LOUSUALT = pLoginAlteracao
     WHERE LOCODLOJA = pCodigoLoja;
END //

DROP PROCEDURE IF EXISTS JD_SP_LOJA_ALTERAR_V2STATUS //
CREATE PROCEDURE JD_SP_LOJA_ALTERAR_V2STATUS(IN pCodigoLoja INT, IN pStatus CHAR(1))
BEGIN
    UPDATE LOJA SET LOATIVO = pStatus, LODTALT = NOW() WHERE LOCODLOJA = pCodigoLoja;
END //

-- pContagem 'S' writes the number of rows that match the filters into pTotal; 'N' returns the page
-- (pStartRow rows skipped, pMaxRows rows at most). Code 0, empty texts and codes '' or '0' do not filter.
DROP PROCEDURE IF EXISTS JD_SP_LOJACONSULTA_PAG_USUARIO_V3 //
CREATE PROCEDURE JD_SP_LOJACONSULTA_PAG_USUARIO_V3(IN pLoginUsuario VARCHAR(50), IN pCodigo INT,
    IN pCpfCnpj VARCHAR(20), IN pFiltroNome VARCHAR(100), IN pFiltroCidade VARCHAR(60), IN pCodigoMatriz VARCHAR(20),
    IN pCodigoPromotora VARCHAR(20), IN pCodigoGerente VARCHAR(20), IN pCodigoOperador VARCHAR(20),
    IN pStatus VARCHAR(20), IN pContagem CHAR(1), IN pStartRow INT, IN pMaxRows INT, INOUT pTotal INT)
BEGIN
    DECLARE vMatriz INT DEFAULT CAST(IFNULL(NULLIF(TRIM(pCodigoMatriz), ''), '0') AS SIGNED);
    DECLARE vPromotora INT DEFAULT CAST(IFNULL(NULLIF(TRIM(pCodigoPromotora), ''), '0') AS SIGNED);
    DECLARE vGerente INT DEFAULT CAST(IFNULL(NULLIF(TRIM(pCodigoGerente), ''), '0') AS SIGNED);
    DECLARE vOperador INT DEFAULT CAST(IFNULL(NULLIF(TRIM(pCodigoOperador), ''), '0') AS SIGNED);
    IF pContagem = 'S' THEN
        SELECT COUNT(*) INTO pTotal FROM LOJA L
          LEFT JOIN OPERADOR O ON O.OPCODOPE = L.LOCODOPE
          LEFT JOIN GERENTE G ON G.GECODGER = O.OPCODGER
          LEFT JOIN PROMOTORA P ON P.PRCODPROM = G.GECODPROM
         WHERE (IFNULL(pCodigo, 0) = 0 OR L.LOCODLOJA = pCodigo)
           AND (IFNULL(pCpfCnpj, '') = '' OR L.LOCNPJ = pCpfCnpj)
           AND (IFNULL(pFiltroNome, '') = '' OR L.LONOMELOJA LIKE CONCAT('%', pFiltroNome, '%'))
           AND (IFNULL(pFiltroCidade, '') = '' OR L.LOCIDCOM LIKE CONCAT('%', pFiltroCidade, '%'))
           AND (vMatriz = 0 OR P.PRCODMAT = vMatriz)
           AND (vPromotora = 0 OR G.GECODPROM = vPromotora)
           AND (vGerente = 0 OR O.OPCODGER = vGerente)
           AND (vOperador = 0 OR L.LOCODOPE = vOperador)
           AND (IFNULL(pStatus, '') IN ('', 'T') OR L.LOATIVO = pStatus);
    ELSE
        SELECT L.*, O.OPNOMEOPE FROM LOJA L
          LEFT JOIN OPERADOR O ON O.OPCODOPE = L.LOCODOPE
          LEFT JOIN GERENTE G ON G.GECODGER = O.OPCODGER
          LEFT JOIN PROMOTORA P ON P.PRCODPROM = G.GECODPROM
         WHERE (IFNULL(pCodigo, 0) = 0 OR L.LOCODLOJA = pCodigo)
           AND (IFNULL(pCpfCnpj, '') = '' OR L.LOCNPJ = pCpfCnpj)
           AND (IFNULL(pFiltroNome, '') = '' OR L.LONOMELOJA LIKE CONCAT('%', pFiltroNome, '%'))
           AND (IFNULL(pFiltroCidade, '') = '' OR L.LOCIDCOM LIKE CONCAT('%', pFiltroCidade, '%'))
           AND (vMatriz = 0 OR P.PRCODMAT = vMatriz)
           AND (vPromotora = 0 OR G.GECODPROM = vPromotora)
           AND (vGerente = 0 OR O.OPCODGER = vGerente)
           AND (vOperador = 0 OR L.LOCODOPE = vOperador)
           AND (IFNULL(pStatus, '') IN ('', 'T') OR L.LOATIVO = pStatus)
         ORDER BY L.LONOMELOJA, L.LOCODLOJA
         LIMIT pStartRow, pMaxRows;
    END IF;
END //

-- CSV export: every store with the name of its operator.
DROP PROCEDURE IF EXISTS JD_SP_LOJA_DATASET_CSV_V1 //
CREATE PROCEDURE JD_SP_LOJA_DATASET_CSV_V1(IN pLoginUsuario VARCHAR(50))
BEGIN
    SELECT L.LOCODLOJA, L.LOCODOPE, O.OPNOMEOPE, L.LONOMELOJA, L.LOTPFJ, L.LOCNPJ, L.LOPORTE, L.LOSITCAD,
           L.LOOBSERVACAO, L.LOCEPCOM, L.LOENDCOM, L.LONRENDCOM, L.LOCMPLTOCOM, L.LOBAICOM, L.LOCIDCOM, L.LOUFCOM,
           L.LODDDCOM, L.LOFONECOM, L.LODDDCEL, L.LOFONECEL, L.LOEMAIL, L.LOBNFNOME, L.LOBNFCGC, L.LONRBCO,
           L.LONRAGE, L.LODVAGE, L.LONRCC, L.LODVCC, L.LOACESCORE, L.LOCODPLANO, L.LOBALCAO, L.LOBLQNAOPERT,
           L.LOTPRETENC, L.LOCODLJRET, L.LOCRECI, L.LOATIVO, L.LODTCAD, L.LOUSUCAD, L.LODTALT, L.LOUSUALT
      FROM LOJA L LEFT JOIN OPERADOR O ON O.OPCODOPE = L.LOCODOPE
     ORDER BY L.LOCODLOJA;
END //

DELIMITER ;
