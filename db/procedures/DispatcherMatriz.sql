-- Procedures of DispatcherMatriz: head offices (MATRIZ), with their commercial address and phones.
-- The user login some procedures take does not narrow the rows: the database keeps no user permissions.
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_MATRIZCONSULTA_CODIGO_V2 //
CREATE PROCEDURE JD_SP_MATRIZCONSULTA_CODIGO_V2(IN pCodigoMatriz INT)
BEGIN
    SELECT M.* FROM MATRIZ M WHERE M.MACODMAT = pCodigoMatriz;
END //

DROP PROCEDURE IF EXISTS JD_SP_MATRIZCONSULTA_DESCRICAO //
CREATE PROCEDURE JD_SP_MATRIZCONSULTA_DESCRICAO(IN pCodigoMatriz INT, OUT pDescricao VARCHAR(100))
BEGIN
    SET pDescricao = (SELECT MANOMEMAT FROM MATRIZ WHERE MACODMAT = pCodigoMatriz);
END //

DROP PROCEDURE IF EXISTS JD_SP_MATRIZCONSULTA_CNPJ_V2 //
CREATE PROCEDURE JD_SP_MATRIZCONSULTA_CNPJ_V2(IN pCNPJ VARCHAR(20))
BEGIN
    SELECT M.* FROM MATRIZ M WHERE M.MACNPJ = pCNPJ ORDER BY M.MACODMAT;
END //

-- pSituacao 'S'/'N'/'P' filters by MAATIVO; 'T' or empty lists all.
DROP PROCEDURE IF EXISTS JD_SP_MATRIZCONSULTA_USUARIO_V2 //
CREATE PROCEDURE JD_SP_MATRIZCONSULTA_USUARIO_V2(IN pLoginUsuario VARCHAR(50), IN pSituacao VARCHAR(1))
BEGIN
    SELECT M.* FROM MATRIZ M
     WHERE IFNULL(pSituacao, '') IN ('', 'T') OR M.MAATIVO = pSituacao
     ORDER BY M.MANOMEMAT, M.MACODMAT;
END //

-- The head office of an operator: operador > gerente > promotora > matriz.
DROP PROCEDURE IF EXISTS JD_SP_MATRIZCONSULTA_OPERADOR_V2 //
CREATE PROCEDURE JD_SP_MATRIZCONSULTA_OPERADOR_V2(IN pCodigoOperador INT)
BEGIN
    SELECT M.* FROM OPERADOR O
      JOIN GERENTE G ON G.GECODGER = O.OPCODGER
      JOIN PROMOTORA P ON P.PRCODPROM = G.GECODPROM
      JOIN MATRIZ M ON M.MACODMAT = P.PRCODMAT
     WHERE O.OPCODOPE = pCodigoOperador;
END //

DROP PROCEDURE IF EXISTS JD_SP_MATRIZCONSULTA_PROMOTORA_V2 //
CREATE PROCEDURE JD_SP_MATRIZCONSULTA_PROMOTORA_V2(IN pCodigoPromotora INT)
BEGIN
    SELECT M.* FROM PROMOTORA P
      JOIN MATRIZ M ON M.MACODMAT = P.PRCODMAT
     WHERE P.PRCODPROM = pCodigoPromotora;
END //

-- New head office, active; its code goes back in pCodigoMatriz.
DROP PROCEDURE IF EXISTS JD_SP_MATRIZINCLUIR_V2 //
CREATE PROCEDURE JD_SP_MATRIZINCLUIR_V2(IN pNomeMatriz VARCHAR(100), IN pCNPJ VARCHAR(20),
    IN pCEP VARCHAR(10), IN pLogradouro VARCHAR(100), IN pNumero VARCHAR(20), IN pComplemento VARCHAR(60),
    IN pBairro VARCHAR(60), IN pCidade VARCHAR(60), IN pUF VARCHAR(2),
    IN pDDDCom VARCHAR(4), IN pTelefoneCom VARCHAR(15), IN pDDDCel VARCHAR(4), IN pTelefoneCel VARCHAR(15),
    IN pEmail VARCHAR(200), IN pProdutosPorLoja CHAR(1), IN pBanco VARCHAR(10), IN pAgencia VARCHAR(10),
    IN pConta VARCHAR(20), IN pContaDV VARCHAR(2), IN pJ17Usuario VARCHAR(100), IN pJ17Senha VARCHAR(100),
    IN pJ17IDCompany VARCHAR(100), IN pLoginCadastro VARCHAR(50), OUT pCodigoMatriz INT)
BEGIN
    INSERT INTO MATRIZ (MANOMEMAT, MACNPJ, MACEPCOM, MAENDCOM, MANRENDCOM, MACMPLTOCOM, MABAICOM, MACIDCOM, MAUFCOM,
                        MADDDCOM, MAFONECOM, MADDDCEL, MAFONECEL, MAEMAIL, MAPRODLOJA, MAATIVO,
                        MANRBCO, MANRAGE, MANRCONTA, MACONTADV, MAJ17USER, MAJ17SENHA, MAJ17IDCOMP,
                        MADTCAD, MAUSUCAD, MADTALT, MAUSUALT)
    VALUES (pNomeMatriz, pCNPJ, pCEP, pLogradouro, pNumero, pComplemento, pBairro, pCidade, pUF,
            pDDDCom, pTelefoneCom, pDDDCel, pTelefoneCel, pEmail, IFNULL(pProdutosPorLoja, 'N'), 'S',
            pBanco, pAgencia, pConta, pContaDV, pJ17Usuario, pJ17Senha, pJ17IDCompany,
            NOW(), pLoginCadastro, NOW(), pLoginCadastro);
    SET pCodigoMatriz = LAST_INSERT_ID();
END //

-- The CNPJ is not changed.
DROP PROCEDURE IF EXISTS JD_SP_MATRIZALTERAR_V2 //
CREATE PROCEDURE JD_SP_MATRIZALTERAR_V2(IN pCodigoMatriz INT, IN pNomeMatriz VARCHAR(100),
    IN pCEP VARCHAR(10), IN pLogradouro VARCHAR(100), IN pNumero VARCHAR(20), IN pComplemento VARCHAR(60),
    IN pBairro VARCHAR(60), IN pCidade VARCHAR(60), IN pUF VARCHAR(2),
    IN pDDDCom VARCHAR(4), IN pTelefoneCom VARCHAR(15), IN pDDDCel VARCHAR(4), IN pTelefoneCel VARCHAR(15),
    IN pEmail VARCHAR(200), IN pProdutosPorLoja CHAR(1), IN pBanco VARCHAR(10), IN pAgencia VARCHAR(10),
    IN pConta VARCHAR(20), IN pContaDV VARCHAR(2), IN pJ17Usuario VARCHAR(100), IN pJ17Senha VARCHAR(100),
    IN pJ17IDCompany VARCHAR(100), IN pLoginAlteracao VARCHAR(50))
BEGIN
    UPDATE MATRIZ
       SET MANOMEMAT = pNomeMatriz, MACEPCOM = pCEP, MAENDCOM = pLogradouro, MANRENDCOM = pNumero,
           MACMPLTOCOM = pComplemento, MABAICOM = pBairro, MACIDCOM = pCidade, MAUFCOM = pUF,
           MADDDCOM = pDDDCom, MAFONECOM = pTelefoneCom, MADDDCEL = pDDDCel, MAFONECEL = pTelefoneCel,
           MAEMAIL = pEmail, MAPRODLOJA = IFNULL(pProdutosPorLoja, 'N'), MANRBCO = pBanco, MANRAGE = pAgencia,
           MANRCONTA = pConta, MACONTADV = pContaDV, MAJ17USER = pJ17Usuario, MAJ17SENHA = pJ17Senha,
           MAJ17IDCOMP = pJ17IDCompany, MADTALT = NOW(), MAUSUALT = pLoginAlteracao
     WHERE MACODMAT = pCodigoMatriz;
END //

DROP PROCEDURE IF EXISTS JD_SP_MATRIZ_ALTERARSTATUS //
CREATE PROCEDURE JD_SP_MATRIZ_ALTERARSTATUS(IN pCodigoMatriz INT, IN pStatus CHAR(1))
BEGIN
    UPDATE MATRIZ SET MAATIVO = pStatus, MADTALT = NOW() WHERE MACODMAT = pCodigoMatriz;
END //

-- pContagem 'S' writes the number of rows that match the filters into pTotal; 'N' returns the page
-- (pStartRow rows skipped, pMaxRows rows at most). Code 0 and empty texts do not filter.
DROP PROCEDURE IF EXISTS JD_SP_MATRIZCONSULTA_PAG_USUARIO //
CREATE PROCEDURE JD_SP_MATRIZCONSULTA_PAG_USUARIO(IN pLoginUsuario VARCHAR(50), IN pCodigo INT,
    IN pFiltroNome VARCHAR(100), IN pFiltroCidade VARCHAR(60), IN pContagem CHAR(1),
    IN pStartRow INT, IN pMaxRows INT, INOUT pTotal INT)
BEGIN
    IF pContagem = 'S' THEN
        SELECT COUNT(*) INTO pTotal FROM MATRIZ M
         WHERE (IFNULL(pCodigo, 0) = 0 OR M.MACODMAT = pCodigo)
           AND (IFNULL(pFiltroNome, '') = '' OR M.MANOMEMAT LIKE CONCAT('%', pFiltroNome, '%'))
           AND (IFNULL(pFiltroCidade, '') = '' OR M.MACIDCOM LIKE CONCAT('%', pFiltroCidade, '%'));
    ELSE
        SELECT M.* FROM MATRIZ M
         WHERE (IFNULL(pCodigo, 0) = 0 OR M.MACODMAT = pCodigo)
           AND (IFNULL(pFiltroNome, '') = '' OR M.MANOMEMAT LIKE CONCAT('%', pFiltroNome, '%'))
           AND (IFNULL(pFiltroCidade, '') = '' OR M.MACIDCOM LIKE CONCAT('%', pFiltroCidade, '%'))
         ORDER BY M.MANOMEMAT, M.MACODMAT
         LIMIT pStartRow, pMaxRows;
    END IF;
END //

-- CSV export: every head office without the partner password (BoMatriz drops MAJ17USER and MAJ17IDCOMP for
-- clients other than Default).
DROP PROCEDURE IF EXISTS JD_SP_MATRIZ_DATASET_CSV_V2 //
CREATE PROCEDURE JD_SP_MATRIZ_DATASET_CSV_V2(IN pLoginUsuario VARCHAR(50))
BEGIN
    SELECT MACODMAT, MANOMEMAT, MACNPJ, MACEPCOM, MAENDCOM, MANRENDCOM, MACMPLTOCOM, MABAICOM, MACIDCOM, MAUFCOM,
           MADDDCOM, MAFONECOM, MADDDCEL, MAFONECEL, MAEMAIL, MAPRODLOJA, MACAMPANHAS, MAATIVO,
           MANRBCO, MANRAGE, MANRCONTA, MACONTADV, MAJ17USER, MAJ17IDCOMP, MADTCAD, MAUSUCAD, MADTALT, MAUSUALT
      FROM MATRIZ ORDER BY MACODMAT;
END //

DELIMITER ;
