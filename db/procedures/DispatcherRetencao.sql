-- Procedures of DispatcherRetencao: retention proposals, their operation, workflow steps (esteira), notes,
-- documents, the store that retained a contract and the retention blocks of a CPF.
-- CPFs are compared by their digits, so "123.456.789-01" and "12345678901" find the same rows.
DELIMITER //

-- pNumeroProposta receives the new proposal number.
DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_INCLUIR_V3 //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_INCLUIR_V3(IN pDataCadastro DATETIME, IN pIdentificadorBPO VARCHAR(50),
    IN pNUCTC VARCHAR(50), IN pNumeroContrato VARCHAR(50), IN pNumeroPropostaOriginal INT, IN pCNPJIFInteressada VARCHAR(20),
    IN pCodigoIFInteressada VARCHAR(20), IN pNomeIFInteressada VARCHAR(100), IN pCodigoCorrespondente INT,
    IN pCodigoLoja INT, IN pCNPJCorrespondente VARCHAR(20), IN pTaxaJurosNominal DOUBLE, IN pTaxaJurosEfetiva DOUBLE,
    IN pTaxaJurosCET DOUBLE, IN pQuantidadeParcelas INT, IN pValorParcela DOUBLE, IN pValorOperacao DOUBLE,
    IN pDataLimite DATETIME, IN pCodigoUsuario INT, IN pDataSolicitacao DATETIME, OUT pNumeroProposta INT)
BEGIN
    INSERT INTO PROPOSTA_RETENCAO (RTDTCAD, RTNUBPO, RTNUPORT, RTNROPER, RTNRPROPORIGINAL, RTCNPJIFINT, RTCODIFINT,
        RTNOMEIFINT, RTCODPROM, RTCODLOJA, RTCNPJPROM, RTTXJRNOM, RTTXJREFET, RTTXJRCET, RTQTDPARC, RTVLRPARC,
        RTVLROPER, RTDTLIM, RTUSUCAD, RTDTSOL)
    VALUES (pDataCadastro, pIdentificadorBPO, pNUCTC, pNumeroContrato, IFNULL(pNumeroPropostaOriginal, 0),
        pCNPJIFInteressada, pCodigoIFInteressada, pNomeIFInteressada, IFNULL(pCodigoCorrespondente, 0),
        IFNULL(pCodigoLoja, 0), pCNPJCorrespondente, pTaxaJurosNominal, pTaxaJurosEfetiva, pTaxaJurosCET,
        pQuantidadeParcelas, pValorParcela, pValorOperacao, pDataLimite, pCodigoUsuario, pDataSolicitacao);
    SET pNumeroProposta = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_OPERACAO_INCLUIR //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_OPERACAO_INCLUIR(IN pNumeroProposta INT, IN pNumeroContrato VARCHAR(50),
    IN pSaldoOperacao DOUBLE, IN pDataSaldo DATETIME, IN pValorParcela DOUBLE, IN pValorIOF DOUBLE,
    IN pTaxaEfetivaAM DOUBLE, IN pTaxaEfetivaAA DOUBLE, IN pTaxaCETAM DOUBLE, IN pTaxaCETAA DOUBLE,
    IN pQtdParcelas INT, IN pQtdParcelasVencidas INT, IN pQtdParcelasAVencer INT, IN pQtdParcelasAberto INT,
    IN pDataBase DATETIME, IN pData1VctoAberto DATETIME, IN pDataUltimoVencimento DATETIME, IN pCodigoPromotora INT,
    IN pCodigoEmpregador INT, IN pCodigoOrgao INT, IN pObservacao VARCHAR(1000))
BEGIN
    INSERT INTO PROPOSTA_RETENCAO_OPERACAO (PONRPROPRT, PONROPER, POSLDOPER, PODTSLD, POVLRPARC, POVLRIOF,
        POTXEFETAM, POTXEFETAA, POTXCETAM, POTXCETAA, POQTDPARC, POQTDPARCVCD, POQTDPARCVCR, POQTDPARCAB,
        PODTBASE, PODT1VCTOAB, PODTULTVCTO, POCODPROM, POCODEMPR, POCODORGAO, POOBSERVACAO)
    VALUES (pNumeroProposta, pNumeroContrato, pSaldoOperacao, pDataSaldo, pValorParcela, pValorIOF,
        pTaxaEfetivaAM, pTaxaEfetivaAA, pTaxaCETAM, pTaxaCETAA, pQtdParcelas, pQtdParcelasVencidas,
        pQtdParcelasAVencer, pQtdParcelasAberto, pDataBase, pData1VctoAberto, pDataUltimoVencimento,
        IFNULL(pCodigoPromotora, 0), IFNULL(pCodigoEmpregador, 0), IFNULL(pCodigoOrgao, 0), pObservacao);
END //

DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_CONSULTAR_V2 //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_CONSULTAR_V2(IN pNumeroProposta INT)
BEGIN
    SELECT RTNRPROPRT, RTNUPORT, RTNUBPO, RTNROPER, RTCODIFINT, RTNOMEIFINT, RTCODPROM, RTCNPJPROM, RTTXJRNOM,
           RTTXJREFET, RTTXJRCET, RTQTDPARC, RTVLRPARC, RTVLROPER, RTDTCAD, RTDTSOL, RTDTLIM, RTNRPROPORIGINAL
      FROM PROPOSTA_RETENCAO
     WHERE RTNRPROPRT = pNumeroProposta;
END //

-- Proposals of a client (CPF, and matrícula when given) whose deadline (RTDTLIM) has not passed on pDataAtual.
DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_CONSULTAR_CPF_MATR_V2 //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_CONSULTAR_CPF_MATR_V2(IN pCPF VARCHAR(20), IN pMatricula VARCHAR(30),
    IN pDataAtual DATETIME)
BEGIN
    SELECT R.RTNRPROPRT, R.RTNUPORT, R.RTNUBPO, R.RTNROPER, R.RTCODIFINT, R.RTNOMEIFINT, R.RTCODPROM, R.RTCNPJPROM,
           R.RTTXJRNOM, R.RTTXJREFET, R.RTTXJRCET, R.RTQTDPARC, R.RTVLRPARC, R.RTVLROPER, R.RTDTCAD, R.RTDTSOL,
           R.RTDTLIM, R.RTNRPROPORIGINAL
      FROM PROPOSTA_RETENCAO R
     WHERE EXISTS (SELECT 1 FROM CLIENTE_RETENCAO C
                    WHERE C.CRNRPROPRT = R.RTNRPROPRT
                      AND REGEXP_REPLACE(C.CRCPF, '[^0-9]', '') = REGEXP_REPLACE(pCPF, '[^0-9]', '')
                      AND (IFNULL(pMatricula, '') = '' OR C.CRNRMATR = pMatricula))
       AND (pDataAtual IS NULL OR R.RTDTLIM >= DATE(pDataAtual))
     ORDER BY R.RTNRPROPRT;
END //

DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_OPERACAO_CONSULTAR //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_OPERACAO_CONSULTAR(IN pNumeroProposta INT)
BEGIN
    SELECT PONRPROPRT, PONROPER, POSLDOPER, PODTSLD, POVLRPARC, POVLRIOF, POTXEFETAA, POTXEFETAM, POTXCETAA,
           POTXCETAM, POQTDPARC, POQTDPARCAB, POQTDPARCVCD, POQTDPARCVCR, PODTBASE, PODT1VCTOAB, PODTULTVCTO,
           POCODPROM, POCODEMPR, POCODORGAO, POOBSERVACAO
      FROM PROPOSTA_RETENCAO_OPERACAO
     WHERE PONRPROPRT = pNumeroProposta;
END //

-- Adds the next workflow step of the proposal (RENRSEQ = last + 1).
DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_ESTEIRA_INCLUIR_V2 //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_ESTEIRA_INCLUIR_V2(IN pNumeroProposta INT, IN pNumeroPropostaOriginal INT,
    IN pNumeroAtividade INT, IN pSituacao CHAR(3), IN pCodigoMotivo INT, IN pCodigoUsuario INT, IN pDataSituacao DATETIME)
BEGIN
    INSERT INTO PROPOSTA_RETENCAO_ESTEIRA (RENRPROPRT, RENRSEQ, RENRPROPORIGINAL, RENRATIV, RESITPROP, RECODMOTI,
        REUSUCAD, REDTSIT)
    SELECT pNumeroProposta, IFNULL(MAX(RENRSEQ), 0) + 1, IFNULL(pNumeroPropostaOriginal, 0), pNumeroAtividade,
           pSituacao, pCodigoMotivo, pCodigoUsuario, pDataSituacao
      FROM PROPOSTA_RETENCAO_ESTEIRA
     WHERE RENRPROPRT = pNumeroProposta;
END //

-- Steps in the order they were added; the dispatcher takes the last row as the current status.
DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_ESTEIRA_CONSULTAR_V2 //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_ESTEIRA_CONSULTAR_V2(IN pNumeroProposta INT)
BEGIN
    SELECT RENRPROPRT, RENRSEQ, RENRATIV, RESITPROP, REDTSIT, REUSUCAD, RECODMOTI, RENRPROPORIGINAL
      FROM PROPOSTA_RETENCAO_ESTEIRA
     WHERE RENRPROPRT = pNumeroProposta
     ORDER BY RENRSEQ;
END //

DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_ESTEIRA_CONSULTAR_NRPROPORIGINAL_V2 //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_ESTEIRA_CONSULTAR_NRPROPORIGINAL_V2(IN pNumeroPropostaOriginal INT)
BEGIN
    SELECT RENRPROPRT, RENRSEQ, RENRATIV, RESITPROP, REDTSIT, REUSUCAD, RECODMOTI, RENRPROPORIGINAL
      FROM PROPOSTA_RETENCAO_ESTEIRA
     WHERE RENRPROPORIGINAL = pNumeroPropostaOriginal
     ORDER BY REDTSIT, RENRPROPRT, RENRSEQ;
END //

-- The retention workflow grid: each proposal that has a step, with its current (last) step, its first client,
-- its operation and the names of promotora, loja and empregador. pContagem 'S' writes the number of proposals
-- that match into pTotal; 'N' returns the page (pStartRow rows skipped, pMaxRows rows at most). Empty text, 0
-- and dates before 1900 do not filter; the dates bound RTDTCAD (whole days). pLoginUsuario is not a filter.
DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_CONSULTAR_ESTEIRA_RETENCAO_V4 //
CREATE PROCEDURE JD_SP_PROPOSTA_CONSULTAR_ESTEIRA_RETENCAO_V4(IN pLoginUsuario VARCHAR(50), IN pDataInicio DATETIME,
    IN pDataFim DATETIME, IN pNumeroProposta INT, IN pNumeroPropostaOriginal INT, IN pCPF VARCHAR(20),
    IN pNomeCliente VARCHAR(100), IN pCodigoPromotora INT, IN pCodigoLoja INT, IN pCodigoEmpregador INT,
    IN pSituacaoProposta VARCHAR(3), IN pContagem CHAR(1), IN pStartRow INT, IN pMaxRows INT, INOUT pTotal INT)
BEGIN
    IF pContagem = 'S' THEN
        SELECT COUNT(*) INTO pTotal
          FROM PROPOSTA_RETENCAO R
          JOIN PROPOSTA_RETENCAO_ESTEIRA E ON E.RENRPROPRT = R.RTNRPROPRT
           AND E.RENRSEQ = (SELECT MAX(E2.RENRSEQ) FROM PROPOSTA_RETENCAO_ESTEIRA E2 WHERE E2.RENRPROPRT = R.RTNRPROPRT)
          LEFT JOIN CLIENTE_RETENCAO C ON C.CRNRPROPRT = R.RTNRPROPRT
           AND C.CRNRSEQ = (SELECT MIN(C2.CRNRSEQ) FROM CLIENTE_RETENCAO C2 WHERE C2.CRNRPROPRT = R.RTNRPROPRT)
          LEFT JOIN PROPOSTA_RETENCAO_OPERACAO O ON O.PONRPROPRT = R.RTNRPROPRT
         WHERE (pDataInicio IS NULL OR pDataInicio < '1900-01-01' OR R.RTDTCAD >= DATE(pDataInicio))
           AND (pDataFim IS NULL OR pDataFim < '1900-01-01' OR R.RTDTCAD < DATE(pDataFim) + INTERVAL 1 DAY)
           AND (IFNULL(pNumeroProposta, 0) = 0 OR R.RTNRPROPRT = pNumeroProposta)
           AND (IFNULL(pNumeroPropostaOriginal, 0) = 0 OR R.RTNRPROPORIGINAL = pNumeroPropostaOriginal
                OR E.RENRPROPORIGINAL = pNumeroPropostaOriginal)
           AND (IFNULL(pCPF, '') = '' OR REGEXP_REPLACE(C.CRCPF, '[^0-9]', '') = REGEXP_REPLACE(pCPF, '[^0-9]', ''))
           AND (IFNULL(pNomeCliente, '') = '' OR C.CRNOMECLI LIKE CONCAT('%', pNomeCliente, '%'))
           AND (IFNULL(pCodigoPromotora, 0) = 0 OR R.RTCODPROM = pCodigoPromotora)
           AND (IFNULL(pCodigoLoja, 0) = 0 OR R.RTCODLOJA = pCodigoLoja)
           AND (IFNULL(pCodigoEmpregador, 0) = 0 OR O.POCODEMPR = pCodigoEmpregador)
           AND (IFNULL(pSituacaoProposta, '') = '' OR E.RESITPROP = pSituacaoProposta);
    ELSE
        SELECT R.RTNRPROPRT, C.CRCPF, C.CRNOMECLI, C.CRNRMATR, R.RTQTDPARC, R.RTVLRPARC, R.RTVLROPER,
               IFNULL(O.POSLDOPER, 0) AS POSLDOPER, R.RTDTCAD, R.RTDTSOL, R.RTDTLIM, E.RESITPROP, R.RTCODPROM,
               P.PRNOMEPROM, R.RTCODLOJA, L.LONOMELOJA, IFNULL(O.POCODEMPR, 0) AS POCODEMPR, M.EMNOMEEMP,
               R.RTCODIFINT, R.RTNOMEIFINT, E.REDTSIT, E.RENRPROPORIGINAL
          FROM PROPOSTA_RETENCAO R
          JOIN PROPOSTA_RETENCAO_ESTEIRA E ON E.RENRPROPRT = R.RTNRPROPRT
           AND E.RENRSEQ = (SELECT MAX(E2.RENRSEQ) FROM PROPOSTA_RETENCAO_ESTEIRA E2 WHERE E2.RENRPROPRT = R.RTNRPROPRT)
          LEFT JOIN CLIENTE_RETENCAO C ON C.CRNRPROPRT = R.RTNRPROPRT
           AND C.CRNRSEQ = (SELECT MIN(C2.CRNRSEQ) FROM CLIENTE_RETENCAO C2 WHERE C2.CRNRPROPRT = R.RTNRPROPRT)
          LEFT JOIN PROPOSTA_RETENCAO_OPERACAO O ON O.PONRPROPRT = R.RTNRPROPRT
          LEFT JOIN PROMOTORA P ON P.PRCODPROM = R.RTCODPROM
          LEFT JOIN LOJA L ON L.LOCODLOJA = R.RTCODLOJA
          LEFT JOIN EMPREGADOR M ON M.EMCODEMPR = O.POCODEMPR
         WHERE (pDataInicio IS NULL OR pDataInicio < '1900-01-01' OR R.RTDTCAD >= DATE(pDataInicio))
           AND (pDataFim IS NULL OR pDataFim < '1900-01-01' OR R.RTDTCAD < DATE(pDataFim) + INTERVAL 1 DAY)
           AND (IFNULL(pNumeroProposta, 0) = 0 OR R.RTNRPROPRT = pNumeroProposta)
           AND (IFNULL(pNumeroPropostaOriginal, 0) = 0 OR R.RTNRPROPORIGINAL = pNumeroPropostaOriginal
                OR E.RENRPROPORIGINAL = pNumeroPropostaOriginal)
           AND (IFNULL(pCPF, '') = '' OR REGEXP_REPLACE(C.CRCPF, '[^0-9]', '') = REGEXP_REPLACE(pCPF, '[^0-9]', ''))
           AND (IFNULL(pNomeCliente, '') = '' OR C.CRNOMECLI LIKE CONCAT('%', pNomeCliente, '%'))
           AND (IFNULL(pCodigoPromotora, 0) = 0 OR R.RTCODPROM = pCodigoPromotora)
           AND (IFNULL(pCodigoLoja, 0) = 0 OR R.RTCODLOJA = pCodigoLoja)
           AND (IFNULL(pCodigoEmpregador, 0) = 0 OR O.POCODEMPR = pCodigoEmpregador)
           AND (IFNULL(pSituacaoProposta, '') = '' OR E.RESITPROP = pSituacaoProposta)
         ORDER BY R.RTNRPROPRT
         LIMIT pStartRow, pMaxRows;
    END IF;
END //

-- Adds the next note of the proposal (OBNRSEQ = last + 1); pInterna 1 = internal note.
DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_OBSERVACAO_INCLUIR //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_OBSERVACAO_INCLUIR(IN pNumeroProposta INT, IN pObservacao VARCHAR(4000),
    IN pCodigoUsuario INT, IN pInterna INT, IN pDataCadastro DATETIME)
BEGIN
    INSERT INTO PROPOSTA_RETENCAO_OBSERVACAO (OBNRPROPRT, OBNRSEQ, OBOBS, OBUSUCAD, OBVISUOBS, OBDTCAD)
    SELECT pNumeroProposta, IFNULL(MAX(OBNRSEQ), 0) + 1, pObservacao, pCodigoUsuario, pInterna, pDataCadastro
      FROM PROPOSTA_RETENCAO_OBSERVACAO
     WHERE OBNRPROPRT = pNumeroProposta;
END //

-- Notes in the order they were added, with the login of the user who wrote each (empty when unknown).
-- pCodigoUsuario (the requesting user) does not filter: there is no table of note-type permissions.
DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_OBSERVACAO_CONSULTAR //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_OBSERVACAO_CONSULTAR(IN pNumeroProposta INT, IN pCodigoUsuario INT)
BEGIN
    SELECT O.OBNRPROPRT, O.OBNRSEQ, O.OBOBS, O.OBDTCAD, O.OBUSUCAD, O.OBVISUOBS, IFNULL(U.USLOGIN, '') AS USLOGIN
      FROM PROPOSTA_RETENCAO_OBSERVACAO O
      LEFT JOIN USUARIO U ON U.USCODUSU = O.OBUSUCAD
     WHERE O.OBNRPROPRT = pNumeroProposta
     ORDER BY O.OBNRSEQ;
END //

DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_DOCUMENTOS_INCLUIR //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_DOCUMENTOS_INCLUIR(IN pNumeroProposta INT, IN pNomeArquivo VARCHAR(260),
    IN pTipoDocumento INT, IN pExtensao VARCHAR(10), IN pTamanho INT, IN pCodigoUsuario INT, IN pDataCadastro DATETIME)
BEGIN
    INSERT INTO PROPOSTA_RETENCAO_DOCUMENTOS (PDNRPROPRT, PDNOMEARQ, PDTIPODOC, PDEXTENSAO, PDTAMANHO, PDEXCLUIDO,
        PDUSUCAD, PDDTCAD, PDUSUALT, PDDTALT)
    VALUES (pNumeroProposta, pNomeArquivo, pTipoDocumento, pExtensao, pTamanho, 'N',
        pCodigoUsuario, pDataCadastro, pCodigoUsuario, pDataCadastro);
END //

-- Marks the document as removed, recording who removed it and when; it no longer comes back in the list.
DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_DOCUMENTOS_EXCLUIR //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_DOCUMENTOS_EXCLUIR(IN pIDArquivo INT, IN pCodigoUsuario INT,
    IN pDataExclusao DATETIME)
BEGIN
    UPDATE PROPOSTA_RETENCAO_DOCUMENTOS
       SET PDEXCLUIDO = 'S', PDUSUALT = pCodigoUsuario, PDDTALT = pDataExclusao
     WHERE PDIDARQ = pIDArquivo;
END //

DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_DOCUMENTOS_CONSULTAR //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_DOCUMENTOS_CONSULTAR(IN pNumeroProposta INT)
BEGIN
    SELECT PDIDARQ, PDNRPROPRT, PDNOMEARQ, PDEXTENSAO, PDTAMANHO, PDTIPODOC, PDUSUCAD, PDDTCAD, PDUSUALT, PDDTALT
      FROM PROPOSTA_RETENCAO_DOCUMENTOS
     WHERE PDNRPROPRT = pNumeroProposta AND PDEXCLUIDO = 'N'
     ORDER BY PDIDARQ;
END //

-- Blocks of the given type ('R' from the dispatcher) on the CPF, oldest first.
DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_BLOQUEIO_RETENCAO_CONSULTAR_CPF //
CREATE PROCEDURE JD_SP_PROPOSTA_BLOQUEIO_RETENCAO_CONSULTAR_CPF(IN pCPF VARCHAR(20), IN pTipoBloqueio CHAR(1))
BEGIN
    SELECT PBNRPROP, PBTPPROP, PBCPF, PBLOGIN, PBDTBLOQ, PBNRATIV
      FROM PROPOSTA_BLOQUEIO
     WHERE REGEXP_REPLACE(PBCPF, '[^0-9]', '') = REGEXP_REPLACE(pCPF, '[^0-9]', '')
       AND PBTPPROP = pTipoBloqueio
     ORDER BY PBDTBLOQ, PBNRPROP;
END //

-- The store (loja) of the latest retention proposal of the promotora for the contract; 0 when there is none.
DROP PROCEDURE IF EXISTS JD_SP_PROPOSTA_RETENCAO_LOCALIZAR_PV //
CREATE PROCEDURE JD_SP_PROPOSTA_RETENCAO_LOCALIZAR_PV(IN pCodigoPromotora INT, IN pNumeroContrato VARCHAR(50),
    OUT pCodigoLoja INT)
BEGIN
    SET pCodigoLoja = IFNULL((SELECT RTCODLOJA FROM PROPOSTA_RETENCAO
                               WHERE RTCODPROM = pCodigoPromotora AND RTNROPER = pNumeroContrato
                               ORDER BY RTNRPROPRT DESC LIMIT 1), 0);
END //

DELIMITER ;
