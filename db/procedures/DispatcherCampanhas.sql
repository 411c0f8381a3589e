-- Procedures of DispatcherCampanhas: campaign notices, their types, views and read confirmations.
-- Flags are "S"/"N". VISUALIZADO is "S" when the login has viewed the campaign ("N" where no login is given).
DELIMITER //

DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_INCLUIRV2 //
CREATE PROCEDURE JD_SP_CAMPANHAS_INCLUIRV2(IN pCodigoPromotora INT, IN pNome VARCHAR(100), IN pIntervaloExibicao INT,
    IN pExtensaoArquivo VARCHAR(10), IN pAcessoCampanha VARCHAR(10), IN pDataVigenciaIni DATETIME,
    IN pDataVigenciaFim DATETIME, IN pCodigoTipoCampanha INT, IN pObrigatorio CHAR(1), IN pApenasDownload CHAR(1),
    IN pNomeArquivoOriginal VARCHAR(200), IN pLoginCadastro VARCHAR(50), IN pDescricao VARCHAR(2000), INOUT pIDCampanha INT)
BEGIN
    INSERT INTO CAMPANHAS (CACODPROM, CANOME, CATMPEXIB, CAEXTARQ, CAEXBPARA, CADTINI, CADTFIM, CACODTPCAMP,
                           CAOBRIG, CADOWNLOAD, CANOMEARQ, CADTCAD, CAUSUCAD, CADESCRICAO)
    VALUES (pCodigoPromotora, pNome, pIntervaloExibicao, pExtensaoArquivo, IFNULL(pAcessoCampanha, ''), pDataVigenciaIni,
            pDataVigenciaFim, pCodigoTipoCampanha, pObrigatorio, pApenasDownload, pNomeArquivoOriginal, NOW(),
            pLoginCadastro, pDescricao);
    SET pIDCampanha = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_ALTERARV2 //
CREATE PROCEDURE JD_SP_CAMPANHAS_ALTERARV2(IN pIDCampanha INT, IN pCodigoPromotora INT, IN pNome VARCHAR(100),
    IN pIntervaloExibicao INT, IN pExtensaoArquivo VARCHAR(10), IN pAcessoCampanha VARCHAR(10),
    IN pDataVigenciaIni DATETIME, IN pDataVigenciaFim DATETIME, IN pCodigoTipoCampanha INT, IN pObrigatorio CHAR(1),
    IN pApenasDownload CHAR(1), IN pNomeArquivoOriginal VARCHAR(200), IN pLoginCadastro VARCHAR(50),
    IN pDescricao VARCHAR(2000))
BEGIN
    UPDATE CAMPANHAS
       SET CACODPROM = pCodigoPromotora, CANOME = pNome, CATMPEXIB = pIntervaloExibicao, CAEXTARQ = pExtensaoArquivo,
           CAEXBPARA = IFNULL(pAcessoCampanha, ''), CADTINI = pDataVigenciaIni, CADTFIM = pDataVigenciaFim,
           CACODTPCAMP = pCodigoTipoCampanha, CAOBRIG = pObrigatorio, CADOWNLOAD = pApenasDownload,
           CANOMEARQ = pNomeArquivoOriginal, CAUSUCAD = pLoginCadastro, CADESCRICAO = pDescricao
     WHERE CAID = pIDCampanha;
END //

DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_VISUALIZACAO_INCLUIR //
CREATE PROCEDURE JD_SP_CAMPANHAS_VISUALIZACAO_INCLUIR(IN pIDCampanha INT, IN pLoginUsuario VARCHAR(50), IN pDataHora DATETIME)
BEGIN
    INSERT INTO CAMPANHAS_VISUALIZACAO (CVCAID, CVLOGIN, CVDTVISU) VALUES (pIDCampanha, pLoginUsuario, pDataHora);
END //

-- A campaign is confirmed once per login; a second confirmation keeps the first date.
DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_CONFIRMACAO_INCLUIR //
CREATE PROCEDURE JD_SP_CAMPANHAS_CONFIRMACAO_INCLUIR(IN pIDCampanha INT, IN pLoginUsuario VARCHAR(50), IN pDataHora DATETIME)
BEGIN
    INSERT INTO CAMPANHAS_CONFIRMACAO (CCCAID, CCLOGIN, CCDTCONF) VALUES (pIDCampanha, pLoginUsuario, pDataHora)
        ON DUPLICATE KEY UPDATE CCDTCONF = CCDTCONF;
END //

DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_CONSULTAR_CODIGOV2 //
CREATE PROCEDURE JD_SP_CAMPANHAS_CONSULTAR_CODIGOV2(IN pIDCampanha INT)
BEGIN
    SELECT C.*, IFNULL(T.CTDESCR, '') AS CTDESCR, 'N' AS VISUALIZADO
      FROM CAMPANHAS C LEFT JOIN CAMPANHAS_TIPO T ON T.CTCODTPCAMP = C.CACODTPCAMP
     WHERE C.CAID = pIDCampanha;
END //

-- Campaigns in force on pData (yyyy-MM-dd), with whether the login has viewed each.
DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_CONSULTAR_VIGENTE_V3 //
CREATE PROCEDURE JD_SP_CAMPANHAS_CONSULTAR_VIGENTE_V3(IN pLoginUsuario VARCHAR(50), IN pData VARCHAR(10))
BEGIN
    SELECT C.*, IFNULL(T.CTDESCR, '') AS CTDESCR,
           CASE WHEN EXISTS (SELECT 1 FROM CAMPANHAS_VISUALIZACAO V WHERE V.CVCAID = C.CAID AND V.CVLOGIN = pLoginUsuario)
                THEN 'S' ELSE 'N' END AS VISUALIZADO
      FROM CAMPANHAS C LEFT JOIN CAMPANHAS_TIPO T ON T.CTCODTPCAMP = C.CACODTPCAMP
     WHERE DATE(C.CADTINI) <= DATE(pData) AND DATE(C.CADTFIM) >= DATE(pData)
     ORDER BY C.CADTINI DESC, C.CAID DESC;
END //

-- The user's campaigns: every campaign already started (current or ended), newest first, with whether the
-- login has viewed each.
DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_CONSULTAR_USUARIO_V3 //
CREATE PROCEDURE JD_SP_CAMPANHAS_CONSULTAR_USUARIO_V3(IN pLoginUsuario VARCHAR(50))
BEGIN
    SELECT C.*, IFNULL(T.CTDESCR, '') AS CTDESCR,
           CASE WHEN EXISTS (SELECT 1 FROM CAMPANHAS_VISUALIZACAO V WHERE V.CVCAID = C.CAID AND V.CVLOGIN = pLoginUsuario)
                THEN 'S' ELSE 'N' END AS VISUALIZADO
      FROM CAMPANHAS C LEFT JOIN CAMPANHAS_TIPO T ON T.CTCODTPCAMP = C.CACODTPCAMP
     WHERE DATE(C.CADTINI) <= CURDATE()
     ORDER BY C.CADTINI DESC, C.CAID DESC;
END //

-- pCodigoPromotora 0: every promoter. pSituacao 0: all; 1: in force today; 2: ended; 3: not started yet.
DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_PAGV2 //
CREATE PROCEDURE JD_SP_CAMPANHAS_PAGV2(IN pCodigoPromotora INT, IN pSituacao INT, IN pContagem CHAR(1),
    IN pStartRow INT, IN pMaxRows INT, INOUT pTotal INT)
BEGIN
    IF pContagem = 'S' THEN
        SELECT COUNT(*) INTO pTotal FROM CAMPANHAS C
         WHERE (IFNULL(pCodigoPromotora, 0) = 0 OR C.CACODPROM = pCodigoPromotora)
           AND (IFNULL(pSituacao, 0) = 0
                OR (pSituacao = 1 AND DATE(C.CADTINI) <= CURDATE() AND DATE(C.CADTFIM) >= CURDATE())
                OR (pSituacao = 2 AND DATE(C.CADTFIM) < CURDATE())
                OR (pSituacao = 3 AND DATE(C.CADTINI) > CURDATE()));
    ELSE
        SELECT C.*, IFNULL(T.CTDESCR, '') AS CTDESCR, 'N' AS VISUALIZADO
          FROM CAMPANHAS C LEFT JOIN CAMPANHAS_TIPO T ON T.CTCODTPCAMP = C.CACODTPCAMP
         WHERE (IFNULL(pCodigoPromotora, 0) = 0 OR C.CACODPROM = pCodigoPromotora)
           AND (IFNULL(pSituacao, 0) = 0
                OR (pSituacao = 1 AND DATE(C.CADTINI) <= CURDATE() AND DATE(C.CADTFIM) >= CURDATE())
                OR (pSituacao = 2 AND DATE(C.CADTFIM) < CURDATE())
                OR (pSituacao = 3 AND DATE(C.CADTINI) > CURDATE()))
         ORDER BY C.CADTINI DESC, C.CAID DESC
         LIMIT pStartRow, pMaxRows;
    END IF;
END //

-- Read confirmations; 0 / '' do not filter, pQtdRegistros 0 returns them all.
DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_CONFIRMACAO_CONSULTAR //
CREATE PROCEDURE JD_SP_CAMPANHAS_CONFIRMACAO_CONSULTAR(IN pCodigoTipoCampanha INT, IN pNomeCampanha VARCHAR(100),
    IN pLoginUsuario VARCHAR(50), IN pQtdRegistros INT)
BEGIN
    DECLARE vLimite INT DEFAULT 2147483647;
    IF IFNULL(pQtdRegistros, 0) > 0 THEN
        SET vLimite = pQtdRegistros;
    END IF;
    SELECT C.CAID, C.CANOME, C.CACODTPCAMP, IFNULL(T.CTDESCR, '') AS CTDESCR, C.CADTINI, C.CADTFIM,
           F.CCLOGIN, F.CCDTCONF
      FROM CAMPANHAS_CONFIRMACAO F
      JOIN CAMPANHAS C ON C.CAID = F.CCCAID
      LEFT JOIN CAMPANHAS_TIPO T ON T.CTCODTPCAMP = C.CACODTPCAMP
     WHERE (IFNULL(pCodigoTipoCampanha, 0) = 0 OR C.CACODTPCAMP = pCodigoTipoCampanha)
       AND (IFNULL(pNomeCampanha, '') = '' OR C.CANOME LIKE CONCAT('%', pNomeCampanha, '%'))
       AND (IFNULL(pLoginUsuario, '') = '' OR F.CCLOGIN = pLoginUsuario)
     ORDER BY F.CCDTCONF DESC, C.CAID DESC
     LIMIT vLimite;
END //

DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_TIPO_CONSULTAR //
CREATE PROCEDURE JD_SP_CAMPANHAS_TIPO_CONSULTAR()
BEGIN
    SELECT CTCODTPCAMP, CTDESCR FROM CAMPANHAS_TIPO ORDER BY CTDESCR, CTCODTPCAMP;
END //

DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_TIPO_INCLUIR //
CREATE PROCEDURE JD_SP_CAMPANHAS_TIPO_INCLUIR(IN pDescricao VARCHAR(100), INOUT pCodigoTipoCampanha INT)
BEGIN
    INSERT INTO CAMPANHAS_TIPO (CTDESCR) VALUES (pDescricao);
    SET pCodigoTipoCampanha = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS JD_SP_CAMPANHAS_TIPO_EXCLUIR //
CREATE PROCEDURE JD_SP_CAMPANHAS_TIPO_EXCLUIR(IN pCodigoTipoCampanha INT)
BEGIN
    DELETE FROM CAMPANHAS_TIPO WHERE CTCODTPCAMP = pCodigoTipoCampanha;
END //

DELIMITER ;
