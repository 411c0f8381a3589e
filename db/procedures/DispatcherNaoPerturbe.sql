-- Procedures of DispatcherNaoPerturbe: log of the do-not-disturb look-ups and its report.
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_LOGNAOPERTURBE_INCLUIR //
CREATE PROCEDURE JD_SP_LOGNAOPERTURBE_INCLUIR(IN pTelefone VARCHAR(20), IN pOrigem VARCHAR(20), IN pDDD VARCHAR(5),
    IN pCPF VARCHAR(14), IN pTipoConsulta VARCHAR(50), IN pLogin VARCHAR(50), IN pCodigoPromotora INT, IN pDataHora DATETIME)
BEGIN
    INSERT INTO LOG_NAOPERTURBE (LNTELEFONE, LNORIGEM, LNDDD, LNCPF, LNTPCONS, LNLOGIN, LNCODPROM, LNDTCONS)
    VALUES (pTelefone, pOrigem, pDDD, pCPF, pTipoConsulta, pLogin, pCodigoPromotora, pDataHora);
END //

-- Look-ups of one promotora (0 = all) from the start day to the end day inclusive; type '*' or empty = all types.
DROP PROCEDURE IF EXISTS JD_SP_NAOPERTURBE_RELATORIO_CONSULTA //
CREATE PROCEDURE JD_SP_NAOPERTURBE_RELATORIO_CONSULTA(IN pCodigoPromotora INT, IN pDataIni DATETIME, IN pDataFim DATETIME,
    IN pTipoConsulta VARCHAR(50))
BEGIN
    SELECT LNNRSEQ, LNDTCONS, LNCODPROM, LNLOGIN, LNTPCONS, LNORIGEM, LNDDD, LNTELEFONE, LNCPF
      FROM LOG_NAOPERTURBE
     WHERE (IFNULL(pCodigoPromotora, 0) = 0 OR LNCODPROM = pCodigoPromotora)
       AND LNDTCONS >= DATE(pDataIni) AND LNDTCONS < DATE(pDataFim) + INTERVAL 1 DAY
       AND (IFNULL(pTipoConsulta, '') IN ('', '*') OR LNTPCONS = pTipoConsulta)
     ORDER BY LNDTCONS, LNNRSEQ;
END //

DELIMITER ;
