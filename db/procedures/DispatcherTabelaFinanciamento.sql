-- Procedures of DispatcherTabelaFinanciamento: financing tables (TABELAFINANC), one row per table code and term,
-- kept per category (proposal type), promoter and employer. Deleting marks the row inactive (TFATIVO = 'N') and
-- records the login; the lookups return active rows only, except the lookup by ID. In the lookups, promoter ''/0,
-- employer 0, category/proposal type 0, term 0, rate 0 and table code '' do not filter.
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_CONSULTA_DESCRICAO //
CREATE PROCEDURE JD_SP_TABELAFINANC_CONSULTA_DESCRICAO(IN pIDTabela INT, OUT pDescricao VARCHAR(80))
BEGIN
    SET pDescricao = (SELECT TFNOMETAB FROM TABELAFINANC WHERE TFID = pIDTabela);
END //

-- Maintenance list of one category, promoter and employer.
DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_CONSULTA_V7 //
CREATE PROCEDURE JD_SP_TABELAFINANC_CONSULTA_V7(IN pCategoria INT, IN pCodigoPromotora VARCHAR(20), IN pCodigoEmpregador INT)
BEGIN
    SELECT T.* FROM TABELAFINANC T
     WHERE T.TFATIVO = 'S'
       AND (IFNULL(pCategoria, 0) = 0 OR T.TFCATEG = pCategoria)
       AND (IFNULL(pCodigoPromotora, '') IN ('', '0') OR T.TFCODPROM = CAST(pCodigoPromotora AS SIGNED))
       AND (IFNULL(pCodigoEmpregador, 0) = 0 OR T.TFCODEMPR = pCodigoEmpregador)
     ORDER BY T.TFCODTAB, T.TFPRAZO, T.TFID;
END //

-- Simulation lookup by promoter, employer and term. The table rows hold no state (UF) or year, so those two
-- arguments do not filter.
DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_SIMULACAO_CONSULTA_V8 //
CREATE PROCEDURE JD_SP_TABELAFINANC_SIMULACAO_CONSULTA_V8(IN pCodigoPromotora VARCHAR(20), IN pCodigoEmpregador INT,
    IN pUF VARCHAR(2), IN pAno INT, IN pPrazo INT)
BEGIN
    SELECT T.*, IFNULL(P.PRTPCALCSIMU, '') AS PRTPCALCSIMU, IFNULL(P.PRIDCCB, '') AS PRIDCCB
      FROM TABELAFINANC T LEFT JOIN PRODUTO P ON P.PRCODPROD = T.TFCODPROD
     WHERE T.TFATIVO = 'S' AND T.TFEXIBIR = 'S'
       AND (IFNULL(pCodigoPromotora, '') IN ('', '0') OR T.TFCODPROM = CAST(pCodigoPromotora AS SIGNED))
       AND (IFNULL(pCodigoEmpregador, 0) = 0 OR T.TFCODEMPR = pCodigoEmpregador)
       AND (IFNULL(pPrazo, 0) = 0 OR T.TFPRAZO = pPrazo)
     ORDER BY T.TFCODTAB, T.TFPRAZO, T.TFID;
END //

-- Distinct table codes and names.
DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_CONSULTA_LISTA //
CREATE PROCEDURE JD_SP_TABELAFINANC_CONSULTA_LISTA(IN pTipoProposta INT, IN pCodigoPromotora VARCHAR(20), IN pCodigoEmpregador INT)
BEGIN
    SELECT DISTINCT T.TFCODTAB, T.TFNOMETAB FROM TABELAFINANC T
     WHERE T.TFATIVO = 'S'
       AND (IFNULL(pTipoProposta, 0) = 0 OR T.TFCATEG = pTipoProposta)
       AND (IFNULL(pCodigoPromotora, '') IN ('', '0') OR T.TFCODPROM = CAST(pCodigoPromotora AS SIGNED))
       AND (IFNULL(pCodigoEmpregador, 0) = 0 OR T.TFCODEMPR = pCodigoEmpregador)
     ORDER BY T.TFCODTAB, T.TFNOMETAB;
END //

-- Distinct terms, by rate.
DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_PRAZO_CONSULTA_V3 //
CREATE PROCEDURE JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_PRAZO_CONSULTA_V3(IN pCategoria INT, IN pCodigoPromotora VARCHAR(20),
    IN pCodigoEmpregador INT, IN pTaxa DECIMAL(15,6))
BEGIN
    SELECT DISTINCT T.TFPRAZO FROM TABELAFINANC T
     WHERE T.TFATIVO = 'S'
       AND (IFNULL(pCategoria, 0) = 0 OR T.TFCATEG = pCategoria)
       AND (IFNULL(pCodigoPromotora, '') IN ('', '0') OR T.TFCODPROM = CAST(pCodigoPromotora AS SIGNED))
       AND (IFNULL(pCodigoEmpregador, 0) = 0 OR T.TFCODEMPR = pCodigoEmpregador)
       AND (IFNULL(pTaxa, 0) = 0 OR T.TFTAXA = pTaxa)
     ORDER BY T.TFPRAZO;
END //

-- Distinct terms, by table code.
DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_PRAZO_TABELA_V2 //
CREATE PROCEDURE JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_PRAZO_TABELA_V2(IN pCategoria INT, IN pCodigoPromotora VARCHAR(20),
    IN pCodigoEmpregador INT, IN pCodigoTabela VARCHAR(20))
BEGIN
    SELECT DISTINCT T.TFPRAZO FROM TABELAFINANC T
     WHERE T.TFATIVO = 'S'
       AND (IFNULL(pCategoria, 0) = 0 OR T.TFCATEG = pCategoria)
       AND (IFNULL(pCodigoPromotora, '') IN ('', '0') OR T.TFCODPROM = CAST(pCodigoPromotora AS SIGNED))
       AND (IFNULL(pCodigoEmpregador, 0) = 0 OR T.TFCODEMPR = pCodigoEmpregador)
       AND (IFNULL(pCodigoTabela, '') = '' OR T.TFCODTAB = pCodigoTabela)
     ORDER BY T.TFPRAZO;
END //

-- Tables offered in a payroll-loan simulation: shown in simulation, by promoter, employer, proposal type, term and
-- rate. The benefits club always filters: 0 gives the tables of no club.
DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_V14 //
CREATE PROCEDURE JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_V14(IN pCodigoPromotora VARCHAR(20), IN pCodigoEmpregador INT,
    IN pTipoDeProposta INT, IN pPrazo INT, IN pTaxa DECIMAL(15,6), IN pCodigoClubeBeneficios INT)
BEGIN
    SELECT T.*, IFNULL(P.PRTPCALCSIMU, '') AS PRTPCALCSIMU, IFNULL(P.PRIDCCB, '') AS PRIDCCB
      FROM TABELAFINANC T LEFT JOIN PRODUTO P ON P.PRCODPROD = T.TFCODPROD
     WHERE T.TFATIVO = 'S' AND T.TFEXIBIR = 'S'
       AND (IFNULL(pCodigoPromotora, '') IN ('', '0') OR T.TFCODPROM = CAST(pCodigoPromotora AS SIGNED))
       AND (IFNULL(pCodigoEmpregador, 0) = 0 OR T.TFCODEMPR = pCodigoEmpregador)
       AND (IFNULL(pTipoDeProposta, 0) = 0 OR T.TFCATEG = pTipoDeProposta)
       AND (IFNULL(pPrazo, 0) = 0 OR T.TFPRAZO = pPrazo)
       AND (IFNULL(pTaxa, 0) = 0 OR T.TFTAXA = pTaxa)
       AND T.TFCODCLUBEBENEFICIOS = IFNULL(pCodigoClubeBeneficios, 0)
     ORDER BY T.TFCODTAB, T.TFPRAZO, T.TFID;
END //

-- One table code (shown in simulation or not), by promoter, employer, proposal type and term.
DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_CODTAB_V9 //
CREATE PROCEDURE JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_CODTAB_V9(IN pCodigoTabela VARCHAR(20), IN pCodigoPromotora VARCHAR(20),
    IN pCodigoEmpregador INT, IN pTipoDeProposta INT, IN pPrazo INT)
BEGIN
    SELECT T.*, IFNULL(P.PRTPCALCSIMU, '') AS PRTPCALCSIMU, IFNULL(P.PRIDCCB, '') AS PRIDCCB
      FROM TABELAFINANC T LEFT JOIN PRODUTO P ON P.PRCODPROD = T.TFCODPROD
     WHERE T.TFATIVO = 'S'
       AND T.TFCODTAB = pCodigoTabela
       AND (IFNULL(pCodigoPromotora, '') IN ('', '0') OR T.TFCODPROM = CAST(pCodigoPromotora AS SIGNED))
       AND (IFNULL(pCodigoEmpregador, 0) = 0 OR T.TFCODEMPR = pCodigoEmpregador)
       AND (IFNULL(pTipoDeProposta, 0) = 0 OR T.TFCATEG = pTipoDeProposta)
       AND (IFNULL(pPrazo, 0) = 0 OR T.TFPRAZO = pPrazo)
     ORDER BY T.TFPRAZO, T.TFID;
END //

DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_ID_CONSULTA_V7 //
CREATE PROCEDURE JD_SP_TABELAFINANC_ID_CONSULTA_V7(IN pID INT)
BEGIN
    SELECT T.*, IFNULL(P.PRTPCALCSIMU, '') AS PRTPCALCSIMU, IFNULL(P.PRIDCCB, '') AS PRIDCCB
      FROM TABELAFINANC T LEFT JOIN PRODUTO P ON P.PRCODPROD = T.TFCODPROD
     WHERE T.TFID = pID;
END //

-- Deletes (marks inactive) every table of one category, promoter and employer.
DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_EXCLUIR //
CREATE PROCEDURE JD_SP_TABELAFINANC_EXCLUIR(IN pCategoria INT, IN pCodigoPromotora INT, IN pCodigoEmpregador INT,
    IN pLoginUsuario VARCHAR(50))
BEGIN
    UPDATE TABELAFINANC SET TFATIVO = 'N', TFDTALT = NOW(), TFUSUALT = IFNULL(pLoginUsuario, '')
     WHERE TFCATEG = pCategoria AND TFCODPROM = pCodigoPromotora AND TFCODEMPR = pCodigoEmpregador AND TFATIVO = 'S';
END //

DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_ID_EXCLUIR //
CREATE PROCEDURE JD_SP_TABELAFINANC_ID_EXCLUIR(IN pID INT, IN pLoginUsuario VARCHAR(50))
BEGIN
    UPDATE TABELAFINANC SET TFATIVO = 'N', TFDTALT = NOW(), TFUSUALT = IFNULL(pLoginUsuario, '')
     WHERE TFID = pID;
END //

DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_INCLUIR_V5 //
CREATE PROCEDURE JD_SP_TABELAFINANC_INCLUIR_V5(IN pCodigoProduto INT, IN pCodigoProdutoExterno VARCHAR(30), IN pCategoria INT,
    IN pCodigoPromotora INT, IN pCodigoEmpregador INT, IN pCodigoTabela VARCHAR(20), IN pNomeTabela VARCHAR(80), IN pPrazo INT,
    IN pCoeficiente DECIMAL(18,8), IN pTaxa DECIMAL(15,6), IN pValorTC DECIMAL(15,2), IN pValorDespesas DECIMAL(15,2),
    IN pCarencia INT, IN pPorcentagemComissao DECIMAL(9,4), IN pIntegracaoOnline CHAR(1), IN pTipoCalculoOperacao INT,
    IN pTipoFormalizacao VARCHAR(1), IN pNumeroCessao VARCHAR(30), IN pCodigoClubeBeneficios INT,
    IN pExibirTabelaSimulacao CHAR(1), IN pLoginUsuario VARCHAR(50))
BEGIN
    INSERT INTO TABELAFINANC (TFCATEG, TFCODPROM, TFCODEMPR, TFCODPROD, TFCODPRDEXT, TFCODTAB, TFNOMETAB, TFPRAZO,
        TFCOEFICIENTE, TFTAXA, TFVLRTC, TFVLRDESP, TFCARENCIA, TFPERCCMSS, TFONLINE, TFATIVO, TFTPCALC, TFTPFORMALIZ,
        TFNRCESS, TFCODCLUBEBENEFICIOS, TFEXIBIR, TFDTCAD, TFDTALT, TFUSUCAD, TFUSUALT)
    VALUES (pCategoria, pCodigoPromotora, pCodigoEmpregador, pCodigoProduto, IFNULL(pCodigoProdutoExterno, ''), pCodigoTabela,
        IFNULL(pNomeTabela, ''), pPrazo, pCoeficiente, pTaxa, pValorTC, pValorDespesas, pCarencia, pPorcentagemComissao,
        pIntegracaoOnline, 'S', pTipoCalculoOperacao, IFNULL(pTipoFormalizacao, ''), IFNULL(pNumeroCessao, ''),
        pCodigoClubeBeneficios, pExibirTabelaSimulacao, NOW(), NOW(), IFNULL(pLoginUsuario, ''), IFNULL(pLoginUsuario, ''));
END //

-- Category, promoter and employer are not changed here.
DROP PROCEDURE IF EXISTS JD_SP_TABELAFINANC_ALTERAR_V5 //
CREATE PROCEDURE JD_SP_TABELAFINANC_ALTERAR_V5(IN pIdTabela INT, IN pCodigoTabela VARCHAR(20), IN pNomeTabela VARCHAR(80),
    IN pCodigoProduto INT, IN pCodigoProdutoExterno VARCHAR(30), IN pPrazo INT, IN pCoeficiente DECIMAL(18,8),
    IN pTaxa DECIMAL(15,6), IN pValorTC DECIMAL(15,2), IN pValorDespesas DECIMAL(15,2), IN pCarencia INT,
    IN pPorcentagemComissao DECIMAL(9,4), IN pIntegracaoOnline CHAR(1), IN pTipoCalculoOperacao INT,
    IN pTipoFormalizacao VARCHAR(1), IN pNumeroCessao VARCHAR(30), IN pCodClubeBeneficios INT,
    IN pExibirTabelaSimulacao CHAR(1), IN pLoginUsuario VARCHAR(50))
BEGIN
    UPDATE TABELAFINANC
       SET TFCODTAB = pCodigoTabela, TFNOMETAB = IFNULL(pNomeTabela, ''), TFCODPROD = pCodigoProduto,
           TFCODPRDEXT = IFNULL(pCodigoProdutoExterno, ''), TFPRAZO = pPrazo, TFCOEFICIENTE = pCoeficiente, TFTAXA = pTaxa,
           TFVLRTC = pValorTC, TFVLRDESP = pValorDespesas, TFCARENCIA = pCarencia, TFPERCCMSS = pPorcentagemComissao,
           TFONLINE = pIntegracaoOnline, TFTPCALC = pTipoCalculoOperacao, TFTPFORMALIZ = IFNULL(pTipoFormalizacao, ''),
           TFNRCESS = IFNULL(pNumeroCessao, ''), TFCODCLUBEBENEFICIOS = pCodClubeBeneficios,
           TFEXIBIR = pExibirTabelaSimulacao, TFDTALT = NOW(), TFUSUALT = IFNULL(pLoginUsuario, '')
     WHERE TFID = pIdTabela;
END //

DELIMITER ;
