-- Procedures of DispatcherUtil: list of professions of one class (occupation nature; 0 = all).
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_PROFISSOES_LISTA //
CREATE PROCEDURE JD_SP_PROFISSOES_LISTA(IN pNaturezaOcupacao INT)
BEGIN
    SELECT PFCODPROF, PFDESCRICAO FROM PROFISSAO
     WHERE IFNULL(pNaturezaOcupacao, 0) = 0 OR PFCODCLASSE = pNaturezaOcupacao
     ORDER BY PFDESCRICAO, PFCODPROF;
END //

DELIMITER ;
