-- Procedures of DispatcherCessaoVellevik: instalments of the operations assigned to Vellevik (CESSAO_VELLEVIK),
-- the base of the assignment CSV files.
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_CESSAO_VELLEVIK_INCLUIR //
CREATE PROCEDURE JD_SP_CESSAO_VELLEVIK_INCLUIR(IN pDataRegistro DATETIME, IN pCodigoRegistro VARCHAR(30),
    IN pCodigoCliente VARCHAR(30), IN pNumeroProposta INT, IN pNumeroContrato VARCHAR(50), IN pNumeroCessao VARCHAR(30),
    IN pCPF VARCHAR(14), IN pNumeroParcela INT, IN pDataParcela DATETIME, IN pValorParcela DECIMAL(18,2),
    IN pSomaValorParcela DECIMAL(18,2))
BEGIN
    INSERT INTO CESSAO_VELLEVIK (CVDTREG, CVCODREG, CVCODCLI, CVNRPROP, CVNRCONTRATO, CVNRCESS, CVCPF, CVNRPARC, CVDTPARC,
                                 CVVLRPARC, CVSOMAVLRPARC)
    VALUES (pDataRegistro, pCodigoRegistro, pCodigoCliente, pNumeroProposta, pNumeroContrato, pNumeroCessao, pCPF,
            pNumeroParcela, pDataParcela, pValorParcela, pSomaValorParcela);
END //
