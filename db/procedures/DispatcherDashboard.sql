-- Procedures of DispatcherDashboard: proposals stored in the month of the reference date (up to that day), by
-- situation. A proposal's situation is its last workflow step (PROPOSTA_ESTEIRA), 'CAD' while it has none.
-- The login is not used to narrow the count (the users and their hierarchy are not in this database).
DELIMITER //

-- Table 0: quantity and financed value by situation, plus the total ('TOT');
-- table 1: quantity and percentage of the month's proposals by situation.
DROP PROCEDURE IF EXISTS JD_SP_DASHBOARD_V1 //
CREATE PROCEDURE JD_SP_DASHBOARD_V1(IN pLoginUsuario VARCHAR(50), IN pDataReferencia DATETIME)
BEGIN
    DECLARE vInicio DATE DEFAULT DATE(pDataReferencia) - INTERVAL (DAYOFMONTH(pDataReferencia) - 1) DAY;
    DECLARE vFim DATE DEFAULT DATE(pDataReferencia) + INTERVAL 1 DAY;
    DECLARE vTotal INT;

    SELECT COUNT(*) INTO vTotal FROM PROPOSTA WHERE PRDTCAD >= vInicio AND PRDTCAD < vFim;

    SELECT IFNULL(X.SITPROP, 'TOT') AS SITPROP, X.QTDPROP, X.VLRFIN
      FROM (SELECT P.SITPROP, COUNT(*) AS QTDPROP, SUM(P.PRVLRFIN) AS VLRFIN
              FROM (SELECT PR.PRVLRFIN,
                           IFNULL((SELECT PE.PESITPROP FROM PROPOSTA_ESTEIRA PE WHERE PE.PENRPROP = PR.PRNRPROP
                                    ORDER BY PE.PENRSEQ DESC LIMIT 1), 'CAD') AS SITPROP
                      FROM PROPOSTA PR WHERE PR.PRDTCAD >= vInicio AND PR.PRDTCAD < vFim) P
             GROUP BY P.SITPROP WITH ROLLUP) X;

    SELECT P.SITPROP, COUNT(*) AS QTDPROP, ROUND(COUNT(*) * 100.0 / vTotal, 2) AS PERCENTUAL
      FROM (SELECT IFNULL((SELECT PE.PESITPROP FROM PROPOSTA_ESTEIRA PE WHERE PE.PENRPROP = PR.PRNRPROP
                            ORDER BY PE.PENRSEQ DESC LIMIT 1), 'CAD') AS SITPROP
              FROM PROPOSTA PR WHERE PR.PRDTCAD >= vInicio AND PR.PRDTCAD < vFim) P
     GROUP BY P.SITPROP
     ORDER BY P.SITPROP;
END //

DELIMITER ;
