-- Procedures of DispatcherProdutos: loan products (PRODUTO) and their age-based risk limits (PRODUTO_RISCOIDADE).
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_PRODUTO_LISTA_V2 //
CREATE PROCEDURE JD_SP_PRODUTO_LISTA_V2()
BEGIN
    SELECT PRCODPROD, PRNOMEPROD, PRTPPROD FROM PRODUTO ORDER BY PRCODPROD;
END //

-- Tables[0]: the product (with its workflow name); Tables[1]: its risk limits by ascending maximum age.
DROP PROCEDURE IF EXISTS JD_SP_PRODUTOS_CONSULTAR_V11 //
CREATE PROCEDURE JD_SP_PRODUTOS_CONSULTAR_V11(IN pCodigoProduto INT)
BEGIN
    SELECT P.*, IFNULL(E.EMNOMEEST, '') AS EMNOMEEST
      FROM PRODUTO P LEFT JOIN ESTEIRA_MODELO E ON E.EMCODEST = P.PRCODEST
     WHERE P.PRCODPROD = pCodigoProduto;

    SELECT PICODPRD, PIIDADEMAX, PIVLROPERMAX FROM PRODUTO_RISCOIDADE
     WHERE PICODPRD = pCodigoProduto ORDER BY PIIDADEMAX;
END //

DROP PROCEDURE IF EXISTS JD_SP_PRODUTOS_CONSULTAR_DESCRICAO //
CREATE PROCEDURE JD_SP_PRODUTOS_CONSULTAR_DESCRICAO(IN pCodigoProduto INT, OUT pDescricao VARCHAR(80))
BEGIN
    SET pDescricao = (SELECT LEFT(PRNOMEPROD, 80) FROM PRODUTO WHERE PRCODPROD = pCodigoProduto);
END //

-- The product of a proposal (PROPOSTA.PRCODPRD).
DROP PROCEDURE IF EXISTS JD_SP_PRODUTOS_CONSULTAR_PROPOSTA_V6 //
CREATE PROCEDURE JD_SP_PRODUTOS_CONSULTAR_PROPOSTA_V6(IN pNumeroProposta INT)
BEGIN
    SELECT P.*, IFNULL(E.EMNOMEEST, '') AS EMNOMEEST
      FROM PROPOSTA X
      JOIN PRODUTO P ON P.PRCODPROD = X.PRCODPRD
      LEFT JOIN ESTEIRA_MODELO E ON E.EMCODEST = P.PRCODEST
     WHERE X.PRNRPROP = pNumeroProposta;
END //

-- The new product code is written into the last parameter.
DROP PROCEDURE IF EXISTS JD_SP_PRODUTOS_INCLUIR_V10 //
CREATE PROCEDURE JD_SP_PRODUTOS_INCLUIR_V10(IN pNomeProduto VARCHAR(100), IN pTipoProduto INT, IN pIdadeMinima INT,
    IN pIdadeMaxima INT, IN pValorMinimoOperacao DECIMAL(15,2), IN pValorMaximoOperacao DECIMAL(15,2), IN pCodigoEsteira INT,
    IN pTipoCalculoSimulacao VARCHAR(5), IN pTipoIOC INT, IN pFinanciaIOC CHAR(1), IN pPrefixoOperacao VARCHAR(20),
    IN pMascaraOperacao VARCHAR(50), IN pCalcularDVOperacao CHAR(1), IN pCodigoModalidade INT, IN pValidaBancoDigital CHAR(1),
    IN pAlertaNaoPerturbe CHAR(1), IN pBloqueiaNaoPerturbe CHAR(1), IN pCodigoFormalizacao INT, IN pIDCamposObrigatorios INT,
    IN pIDTemplateCCB VARCHAR(50), IN pTipoValorTC CHAR(1), IN pValorTC DECIMAL(15,4), IN pTipoValorSeguro CHAR(1),
    IN pValorRegraSeguro DECIMAL(15,4), IN pCodigoSeguradora INT, IN pIDDocumentosObrigatorios INT, OUT pCodigoProduto INT)
BEGIN
    INSERT INTO PRODUTO (PRNOMEPROD, PRTPPROD, PRIDADEMIN, PRIDADEMAX, PRVLROPERMIN, PRVLROPERMAX, PRCODEST, PRTPCALCSIMU,
        PRTPIOC, PRFINIOC, PRPREFIXOPER, PRPICTOPER, PRCALCDVOPER, PRCODMD, PRVALBCODIG, PRALERTNAOPERT, PRBLQNAOPERT,
        PRIDFORM, PRIDCMPOBRIG, PRIDCCB, PRTPVLRTC, PRVLRTC, PRTPVLRSEG, PRVLRSEG, PRCODSEG, PRIDDOCOBRIG)
    VALUES (pNomeProduto, pTipoProduto, pIdadeMinima, pIdadeMaxima, pValorMinimoOperacao, pValorMaximoOperacao, pCodigoEsteira,
        IFNULL(pTipoCalculoSimulacao, ''), pTipoIOC, pFinanciaIOC, IFNULL(pPrefixoOperacao, ''), IFNULL(pMascaraOperacao, ''),
        pCalcularDVOperacao, pCodigoModalidade, pValidaBancoDigital, pAlertaNaoPerturbe, pBloqueiaNaoPerturbe,
        pCodigoFormalizacao, pIDCamposObrigatorios, IFNULL(pIDTemplateCCB, ''), pTipoValorTC, pValorTC, pTipoValorSeguro,
        pValorRegraSeguro, pCodigoSeguradora, pIDDocumentosObrigatorios);
    SET pCodigoProduto = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS JD_SP_PRODUTOS_ALTERAR_V11 //
CREATE PROCEDURE JD_SP_PRODUTOS_ALTERAR_V11(IN pCodigoProduto INT, IN pNomeProduto VARCHAR(100), IN pTipoProduto INT,
    IN pIdadeMinima INT, IN pIdadeMaxima INT, IN pValorMinimoOperacao DECIMAL(15,2), IN pValorMaximoOperacao DECIMAL(15,2),
    IN pCodigoEsteira INT, IN pTipoCalculoSimulacao VARCHAR(5), IN pTipoIOC INT, IN pFinanciaIOC CHAR(1),
    IN pPrefixoOperacao VARCHAR(20), IN pMascaraOperacao VARCHAR(50), IN pCalcularDVOperacao CHAR(1), IN pCodigoModalidade INT,
    IN pValidaBancoDigital CHAR(1), IN pAlertaNaoPerturbe CHAR(1), IN pBloqueiaNaoPerturbe CHAR(1), IN pCodigoFormalizacao INT,
    IN pIDCamposObrigatorios INT, IN pIDTemplateCCB VARCHAR(50), IN pTipoValorTC CHAR(1), IN pValorTC DECIMAL(15,4),
    IN pTipoValorSeguro CHAR(1), IN pValorRegraSeguro DECIMAL(15,4), IN pCodigoSeguradora INT, IN pIDDocumentosObrigatorios INT)
BEGIN
    UPDATE PRODUTO
       SET PRNOMEPROD = pNomeProduto, PRTPPROD = pTipoProduto, PRIDADEMIN = pIdadeMinima, PRIDADEMAX = pIdadeMaxima,
           PRVLROPERMIN = pValorMinimoOperacao, PRVLROPERMAX = pValorMaximoOperacao, PRCODEST = pCodigoEsteira,
           PRTPCALCSIMU = IFNULL(pTipoCalculoSimulacao, ''), PRTPIOC = pTipoIOC, PRFINIOC = pFinanciaIOC,
           PRPREFIXOPER = IFNULL(pPrefixoOperacao, ''), PRPICTOPER = IFNULL(pMascaraOperacao, ''),
           PRCALCDVOPER = pCalcularDVOperacao, PRCODMD = pCodigoModalidade, PRVALBCODIG = pValidaBancoDigital,
           PRALERTNAOPERT = pAlertaNaoPerturbe, PRBLQNAOPERT = pBloqueiaNaoPerturbe, PRIDFORM = pCodigoFormalizacao,
           PRIDCMPOBRIG = pIDCamposObrigatorios, PRIDCCB = IFNULL(pIDTemplateCCB, ''), PRTPVLRTC = pTipoValorTC,
           PRVLRTC = pValorTC, PRTPVLRSEG = pTipoValorSeguro, PRVLRSEG = pValorRegraSeguro, PRCODSEG = pCodigoSeguradora,
           PRIDDOCOBRIG = pIDDocumentosObrigatorios
     WHERE PRCODPROD = pCodigoProduto;
END //

-- pContagem 'S' writes the number of matching products into pTotal; 'N' returns the page (pStartRow rows skipped,
-- pMaxRows rows at most). Code 0, empty name, type 0 and workflow 0 do not filter; the name matches by part.
DROP PROCEDURE IF EXISTS JD_SP_PRODUTO_LISTA_PAG_V10 //
CREATE PROCEDURE JD_SP_PRODUTO_LISTA_PAG_V10(IN pCodigoProduto INT, IN pNomeProduto VARCHAR(100), IN pTipoProduto INT,
    IN pCodigoEsteira INT, IN pContagem CHAR(1), IN pStartRow INT, IN pMaxRows INT, INOUT pTotal INT)
BEGIN
    IF pContagem = 'S' THEN
        SELECT COUNT(*) INTO pTotal FROM PRODUTO P
         WHERE (IFNULL(pCodigoProduto, 0) = 0 OR P.PRCODPROD = pCodigoProduto)
           AND (IFNULL(pNomeProduto, '') = '' OR P.PRNOMEPROD LIKE CONCAT('%', pNomeProduto, '%'))
           AND (IFNULL(pTipoProduto, 0) = 0 OR P.PRTPPROD = pTipoProduto)
           AND (IFNULL(pCodigoEsteira, 0) = 0 OR P.PRCODEST = pCodigoEsteira);
    ELSE
        SELECT P.*, IFNULL(E.EMNOMEEST, '') AS EMNOMEEST
          FROM PRODUTO P LEFT JOIN ESTEIRA_MODELO E ON E.EMCODEST = P.PRCODEST
         WHERE (IFNULL(pCodigoProduto, 0) = 0 OR P.PRCODPROD = pCodigoProduto)
           AND (IFNULL(pNomeProduto, '') = '' OR P.PRNOMEPROD LIKE CONCAT('%', pNomeProduto, '%'))
           AND (IFNULL(pTipoProduto, 0) = 0 OR P.PRTPPROD = pTipoProduto)
           AND (IFNULL(pCodigoEsteira, 0) = 0 OR P.PRCODEST = pCodigoEsteira)
         ORDER BY P.PRCODPROD
         LIMIT pStartRow, pMaxRows;
    END IF;
END //

DROP PROCEDURE IF EXISTS JD_SP_PRODUTOS_RISCOIDADE_INCLUIR //
CREATE PROCEDURE JD_SP_PRODUTOS_RISCOIDADE_INCLUIR(IN pCodigoProduto INT, IN pIdadeMaxima INT, IN pValorMaximoOperacao DECIMAL(15,2))
BEGIN
    INSERT INTO PRODUTO_RISCOIDADE (PICODPRD, PIIDADEMAX, PIVLROPERMAX) VALUES (pCodigoProduto, pIdadeMaxima, pValorMaximoOperacao);
END //

DROP PROCEDURE IF EXISTS JD_SP_PRODUTOS_RISCOIDADE_EXCLUIR //
CREATE PROCEDURE JD_SP_PRODUTOS_RISCOIDADE_EXCLUIR(IN pCodigoProduto INT)
BEGIN
    DELETE FROM PRODUTO_RISCOIDADE WHERE PICODPRD = pCodigoProduto;
END //

DROP PROCEDURE IF EXISTS JD_SP_PRODUTOS_DATASET_CSV_V1 //
CREATE PROCEDURE JD_SP_PRODUTOS_DATASET_CSV_V1(IN pLoginUsuario VARCHAR(50))
BEGIN
    SELECT P.*, IFNULL(E.EMNOMEEST, '') AS EMNOMEEST
      FROM PRODUTO P LEFT JOIN ESTEIRA_MODELO E ON E.EMCODEST = P.PRCODEST
     ORDER BY P.PRCODPROD;
END //

DELIMITER ;
