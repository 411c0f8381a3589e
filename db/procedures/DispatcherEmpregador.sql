-- Procedures of DispatcherEmpregador: employers (EMPREGADOR) and the promoters allowed to work with them (PROMOTORAEMPREGADOR).
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_CONSULTA_DESCRICAO //
CREATE PROCEDURE JD_SP_EMPREGADOR_CONSULTA_DESCRICAO(IN pCodigoEmpregador INT, OUT pDescricao VARCHAR(100))
BEGIN
    SET pDescricao = (SELECT EMNOMEEMP FROM EMPREGADOR WHERE EMCODEMPR = pCodigoEmpregador);
END //

-- The new employer code comes back in the last (OUT) slot. A new employer starts active.
DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_INCLUIR_V6 //
CREATE PROCEDURE JD_SP_EMPREGADOR_INCLUIR_V6(IN pLayout VARCHAR(20), IN pNomeEmpregador VARCHAR(100), IN pCNPJ VARCHAR(20),
    IN pPercentualMargem DECIMAL(9,4), IN pValorMinimoParcela DECIMAL(18,2), IN pDiaCorte INT, IN pDiaVencimento INT,
    IN pFaixaCarencia INT, IN pConsultaMargem CHAR(1), IN pReservaMargem CHAR(1), IN pTamanhoMatricula INT,
    IN pCodigoExterno VARCHAR(30), IN pCodigoConvenioRefin VARCHAR(30), IN pCodigoBancoRetencao VARCHAR(30),
    IN pQuantidadeDeContratos INT, IN pQtdeParcPagasRefinCompra INT, IN pPercParcPagasRefin DECIMAL(9,4),
    IN pCompletarMatricula CHAR(1), IN pPrazoMaximo INT, OUT pCodigoEmpregador INT)
BEGIN
    INSERT INTO EMPREGADOR (EMLAYOUT, EMNOMEEMP, EMCNPJ, EMPRCMARG, EMVLRMINPARC, EMDIACORTE, EMDIAVCTO, EMFXCAR,
                            EMCNSMARG, EMRSVMARG, EMTAMMATR, EMCODEXT, EMCODCONVEXT, EMCODEXTRET, EMQTDOPER,
                            EMQTDPARCPAGREFCOMP, EMPERCPARCPAGASREF, EMCOMPLETARMATR, EMPRAZOMAXIMO, EMATIVO, EMDTCAD)
    VALUES (pLayout, pNomeEmpregador, pCNPJ, pPercentualMargem, pValorMinimoParcela, pDiaCorte, pDiaVencimento, pFaixaCarencia,
            pConsultaMargem, pReservaMargem, pTamanhoMatricula, pCodigoExterno, pCodigoConvenioRefin, pCodigoBancoRetencao,
            pQuantidadeDeContratos, pQtdeParcPagasRefinCompra, pPercParcPagasRefin, pCompletarMatricula, pPrazoMaximo, 'S', NOW());
    SET pCodigoEmpregador = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_ALTERAR_V6 //
CREATE PROCEDURE JD_SP_EMPREGADOR_ALTERAR_V6(IN pCodigoEmpregador INT, IN pLayout VARCHAR(20), IN pNomeEmpregador VARCHAR(100),
    IN pPercentualMargem DECIMAL(9,4), IN pValorMinimoParcela DECIMAL(18,2), IN pDiaCorte INT, IN pDiaVencimento INT,
    IN pFaixaCarencia INT, IN pConsultaMargem CHAR(1), IN pReservaMargem CHAR(1), IN pTamanhoMatricula INT,
    IN pCodigoExterno VARCHAR(30), IN pCodigoConvenioRefin VARCHAR(30), IN pCodigoBancoRetencao VARCHAR(30),
    IN pQuantidadeDeContratos INT, IN pCNPJ VARCHAR(20), IN pQtdeParcPagasRefinCompra INT, IN pPercParcPagasRefin DECIMAL(9,4),
    IN pCompletarMatricula CHAR(1), IN pPrazoMaximo INT)
BEGIN
    UPDATE EMPREGADOR
       SET EMLAYOUT = pLayout, EMNOMEEMP = pNomeEmpregador, EMPRCMARG = pPercentualMargem, EMVLRMINPARC = pValorMinimoParcela,
           EMDIACORTE = pDiaCorte, EMDIAVCTO = pDiaVencimento, EMFXCAR = pFaixaCarencia, EMCNSMARG = pConsultaMargem,
           EMRSVMARG = pReservaMargem, EMTAMMATR = pTamanhoMatricula, EMCODEXT = pCodigoExterno,
           EMCODCONVEXT = pCodigoConvenioRefin, EMCODEXTRET = pCodigoBancoRetencao, EMQTDOPER = pQuantidadeDeContratos,
           EMCNPJ = pCNPJ, EMQTDPARCPAGREFCOMP = pQtdeParcPagasRefinCompra, EMPERCPARCPAGASREF = pPercParcPagasRefin,
           EMCOMPLETARMATR = pCompletarMatricula, EMPRAZOMAXIMO = pPrazoMaximo
     WHERE EMCODEMPR = pCodigoEmpregador;
END //

DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_CONSULTA_V6 //
CREATE PROCEDURE JD_SP_EMPREGADOR_CONSULTA_V6(IN pCodigoEmpregador INT)
BEGIN
    SELECT * FROM EMPREGADOR WHERE EMCODEMPR = pCodigoEmpregador;
END //

DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_CONSULTA_CODEXT_V3 //
CREATE PROCEDURE JD_SP_EMPREGADOR_CONSULTA_CODEXT_V3(IN pCodigoExterno VARCHAR(30))
BEGIN
    SELECT * FROM EMPREGADOR WHERE EMCODEXT = pCodigoExterno ORDER BY EMCODEMPR;
END //

DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_CONSULTA_CODEXT_RET_V3 //
CREATE PROCEDURE JD_SP_EMPREGADOR_CONSULTA_CODEXT_RET_V3(IN pCodigoExternoRetencao VARCHAR(30))
BEGIN
    SELECT * FROM EMPREGADOR WHERE EMCODEXTRET = pCodigoExternoRetencao ORDER BY EMCODEMPR;
END //

DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_ALTERAR_STATUS_V2 //
CREATE PROCEDURE JD_SP_EMPREGADOR_ALTERAR_STATUS_V2(IN pCodigoEmpregador INT, IN pStatus CHAR(1))
BEGIN
    UPDATE EMPREGADOR SET EMATIVO = pStatus WHERE EMCODEMPR = pCodigoEmpregador;
END //

-- pStatus 'T' (or empty) lists every employer; otherwise those whose EMATIVO equals it.
DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_LISTA_V2 //
CREATE PROCEDURE JD_SP_EMPREGADOR_LISTA_V2(IN pStatus CHAR(1))
BEGIN
    SELECT * FROM EMPREGADOR
     WHERE IFNULL(pStatus, '') IN ('', 'T') OR EMATIVO = pStatus
     ORDER BY EMNOMEEMP, EMCODEMPR;
END //

-- pContagem 'S' writes the number of employers whose name contains pFiltroNome into pTotal; 'N' returns the page
-- (pStartRow rows skipped, pMaxRows rows at most). An empty filter does not filter.
DROP PROCEDURE IF EXISTS JD_SP_EMPREGADORCONSULTA_PAG_V3 //
CREATE PROCEDURE JD_SP_EMPREGADORCONSULTA_PAG_V3(IN pFiltroNome VARCHAR(100), IN pContagem CHAR(1), IN pStartRow INT,
    IN pMaxRows INT, INOUT pTotal INT)
BEGIN
    IF pContagem = 'S' THEN
        SELECT COUNT(*) INTO pTotal FROM EMPREGADOR
         WHERE IFNULL(pFiltroNome, '') = '' OR EMNOMEEMP LIKE CONCAT('%', pFiltroNome, '%');
    ELSE
        SELECT * FROM EMPREGADOR
         WHERE IFNULL(pFiltroNome, '') = '' OR EMNOMEEMP LIKE CONCAT('%', pFiltroNome, '%')
         ORDER BY EMNOMEEMP, EMCODEMPR
         LIMIT pStartRow, pMaxRows;
    END IF;
END //

DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_DATASET_CSV_V2 //
CREATE PROCEDURE JD_SP_EMPREGADOR_DATASET_CSV_V2(IN pLoginUsuario VARCHAR(50))
BEGIN
    SELECT EMCODEMPR, EMNOMEEMP, EMCNPJ, EMLAYOUT, EMPRCMARG, EMVLRMINPARC, EMDIACORTE, EMDIAVCTO, EMFXCAR, EMCNSMARG,
           EMRSVMARG, EMTAMMATR, EMCOMPLETARMATR, EMCODEXT, EMCODCONVEXT, EMCODEXTRET, EMQTDOPER, EMQTDPARCPAGREFCOMP,
           EMPERCPARCPAGASREF, EMPRAZOMAXIMO, EMATIVO, EMDTCAD
      FROM EMPREGADOR ORDER BY EMCODEMPR;
END //

DROP PROCEDURE IF EXISTS JD_SP_PROMOTORAEMPREGADOR_INCLUIR //
CREATE PROCEDURE JD_SP_PROMOTORAEMPREGADOR_INCLUIR(IN pCodigoPromotora INT, IN pCodigoEmpregador INT,
    IN pConsultaMargem CHAR(1), IN pReservaMargem CHAR(1))
BEGIN
    INSERT INTO PROMOTORAEMPREGADOR (EPCODPROM, EPCODEMPR, EPCNSMARG, EPRSVMARG)
    VALUES (pCodigoPromotora, pCodigoEmpregador, pConsultaMargem, pReservaMargem);
END //

DROP PROCEDURE IF EXISTS JD_SP_PROMOTORAEMPREGADOR_EXCLUIR_EMPREGADOR //
CREATE PROCEDURE JD_SP_PROMOTORAEMPREGADOR_EXCLUIR_EMPREGADOR(IN pCodigoEmpregador INT)
BEGIN
    DELETE FROM PROMOTORAEMPREGADOR WHERE EPCODEMPR = pCodigoEmpregador;
END //

DROP PROCEDURE IF EXISTS JD_SP_PROMOTORAEMPREGADOR_EXCLUIR_PROMOTORA //
CREATE PROCEDURE JD_SP_PROMOTORAEMPREGADOR_EXCLUIR_PROMOTORA(IN pCodigoPromotora INT)
BEGIN
    DELETE FROM PROMOTORAEMPREGADOR WHERE EPCODPROM = pCodigoPromotora;
END //

-- pTipoConsulta 1 lists the links of employer pCodigo, 2 those of promoter pCodigo (0 = every link).
-- The promoter's name comes from PROMOTORA when it is there. pLoginUsuario is taken but does not filter.
DROP PROCEDURE IF EXISTS JD_SP_PROMOTORAEMPREGADOR_CONSULTA_USUARIO //
CREATE PROCEDURE JD_SP_PROMOTORAEMPREGADOR_CONSULTA_USUARIO(IN pLoginUsuario VARCHAR(50), IN pTipoConsulta INT, IN pCodigo INT)
BEGIN
    SELECT EP.EPCODEMPR, EM.EMNOMEEMP, EP.EPCODPROM, PR.PRNOMEPROM, EP.EPCNSMARG, EP.EPRSVMARG
      FROM PROMOTORAEMPREGADOR EP
      JOIN EMPREGADOR EM ON EM.EMCODEMPR = EP.EPCODEMPR
      LEFT JOIN PROMOTORA PR ON PR.PRCODPROM = EP.EPCODPROM
     WHERE IFNULL(pCodigo, 0) = 0
        OR (pTipoConsulta = 1 AND EP.EPCODEMPR = pCodigo)
        OR (pTipoConsulta = 2 AND EP.EPCODPROM = pCodigo)
     ORDER BY EP.EPCODEMPR, EP.EPCODPROM;
END //

-- Same lookup as above, with ATIVO = 1 when the employer and the promoter (when registered) are both active.
-- pStatus 'T' (or empty) keeps every link, 'S' the active ones, any other status the links where a side has it.
DROP PROCEDURE IF EXISTS JD_SP_PROMOTORAEMPREGADOR_LISTA_V2 //
CREATE PROCEDURE JD_SP_PROMOTORAEMPREGADOR_LISTA_V2(IN pTipoConsulta INT, IN pCodigo INT, IN pStatus CHAR(1))
BEGIN
    SELECT CASE WHEN EM.EMATIVO = 'S' AND IFNULL(PR.PRATIVO, 'S') = 'S' THEN 1 ELSE 0 END AS ATIVO,
           EP.EPCODEMPR AS CODIGOEMPREGADOR, EM.EMNOMEEMP, EP.EPCODPROM AS CODIGOPROMOTORA, PR.PRNOMEPROM,
           EP.EPCNSMARG, EP.EPRSVMARG, EM.EMLAYOUT
      FROM PROMOTORAEMPREGADOR EP
      JOIN EMPREGADOR EM ON EM.EMCODEMPR = EP.EPCODEMPR
      LEFT JOIN PROMOTORA PR ON PR.PRCODPROM = EP.EPCODPROM
     WHERE (IFNULL(pCodigo, 0) = 0
            OR (pTipoConsulta = 1 AND EP.EPCODEMPR = pCodigo)
            OR (pTipoConsulta = 2 AND EP.EPCODPROM = pCodigo))
       AND (IFNULL(pStatus, '') IN ('', 'T')
            OR (pStatus = 'S' AND EM.EMATIVO = 'S' AND IFNULL(PR.PRATIVO, 'S') = 'S')
            OR (pStatus <> 'S' AND (EM.EMATIVO = pStatus OR PR.PRATIVO = pStatus)))
     ORDER BY EP.EPCODEMPR, EP.EPCODPROM;
END //

DELIMITER ;
