-- Procedures of DispatcherEmpregadorFuncionarios: the staff roster of an employer, loaded from the employer's files.
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_FUNCIONARIOS_INCLUIR //
CREATE PROCEDURE JD_SP_EMPREGADOR_FUNCIONARIOS_INCLUIR(IN pDataInclusao DATETIME, IN pIDArq INT, IN pCodigoEmpregador INT,
    IN pCodigoOrgao INT, IN pCPF VARCHAR(14), IN pMatricula VARCHAR(30), IN pNome VARCHAR(100), IN pDataNascimento DATETIME,
    IN pCEP VARCHAR(9), IN pLogradouro VARCHAR(100), IN pLogradouroNR VARCHAR(10), IN pComplemento VARCHAR(50),
    IN pBairro VARCHAR(50), IN pCidade VARCHAR(50), IN pUF CHAR(2), IN pDDDCEL VARCHAR(3), IN pFoneCEL VARCHAR(10),
    IN pBanco VARCHAR(5), IN pAgencia VARCHAR(10), IN pConta VARCHAR(20), IN pContaDV VARCHAR(2),
    IN pRenda DECIMAL(18,2), IN pMargemDisponivel DECIMAL(18,2))
BEGIN
    INSERT INTO EMPREGADOR_FUNCIONARIOS (EFDTINC, EFIDARQ, EFCODEMPR, EFCODORGAO, EFCPF, EFMATRICULA, EFNOME, EFDTNASC,
                                         EFCEP, EFEND, EFNREND, EFCMPLTO, EFBAIRRO, EFCIDADE, EFUF, EFDDDCEL, EFFONECEL,
                                         EFBANCO, EFAGENCIA, EFCONTA, EFCONTADV, EFRENDA, EFMARGEMDISP)
    VALUES (pDataInclusao, pIDArq, pCodigoEmpregador, IFNULL(pCodigoOrgao, 0), pCPF, pMatricula, pNome, pDataNascimento,
            pCEP, pLogradouro, pLogradouroNR, pComplemento, pBairro, pCidade, pUF, pDDDCEL, pFoneCEL,
            pBanco, pAgencia, pConta, pContaDV, IFNULL(pRenda, 0), IFNULL(pMargemDisponivel, 0));
END //

DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_FUNCIONARIOS_EXCLUIR //
CREATE PROCEDURE JD_SP_EMPREGADOR_FUNCIONARIOS_EXCLUIR(IN pCodigoEmpregador INT)
BEGIN
    DELETE FROM EMPREGADOR_FUNCIONARIOS WHERE EFCODEMPR = pCodigoEmpregador;
END //

-- An agency code of 0 or an empty CPF / registration number does not filter; the latest loaded row comes first.
DROP PROCEDURE IF EXISTS JD_SP_EMPREGADOR_FUNCIONARIOS_CONSULTAR //
CREATE PROCEDURE JD_SP_EMPREGADOR_FUNCIONARIOS_CONSULTAR(IN pCodigoEmpregador INT, IN pCodigoOrgao INT, IN pCPF VARCHAR(14),
    IN pMatricula VARCHAR(30))
BEGIN
    SELECT * FROM EMPREGADOR_FUNCIONARIOS
     WHERE EFCODEMPR = pCodigoEmpregador
       AND (IFNULL(pCodigoOrgao, 0) = 0 OR EFCODORGAO = pCodigoOrgao)
       AND (IFNULL(pCPF, '') = '' OR EFCPF = pCPF)
       AND (IFNULL(pMatricula, '') = '' OR EFMATRICULA = pMatricula)
     ORDER BY EFID DESC;
END //

DELIMITER ;
