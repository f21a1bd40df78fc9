//
// NFe_Util_2G.cs
using System;
using System.Runtime.InteropServices;

namespace NFe_Util_2G
{
    /// <summary>
    /// Declares the COM contract for the library. The fixed Guid is the interface identifier COM
    /// clients bind to. Each DispId is the dispatch number a late-bound client uses to call a
    /// member through IDispatch, so changing either breaks callers already built against them. With
    /// no InterfaceType attribute, .NET interop exposes the interface as dual. DispIds only have to
    /// be unique here; they run in blocks with gaps, such as 21 to 50, 218 to 300 and 546 to 556.
    /// Newer shapes of a member sit beside the old one under their own name and DispId.
    /// </summary>
    [Guid("99784343-9309-4f35-a1de-03c7da586d60")]
    public interface NFe_Util_2G_Interface
    {
        /// <summary>
        /// Pega Versão da DLL. Pode ser usado para verificar se a DLL está registrada.
        /// </summary>
        [DispId(1)]
        string Versao();


        /// <summary>
        /// Pega Versão da DLL e se possível a versão mais nova na Web.
        /// </summary>
        [DispId(2)]
        string Versao2G(out string DLL_nome, out string DLL_versao, out string DLL_data, out string DLL_dataValidade, out string URL_versao, out string URL_data);
        //
        //
        // ************************************************************
        //  Conexão com Web Services da SEFAZ
        // ************************************************************
        //
        /// <summary>
        /// Faz consulta status servidor de NFe 
        /// </summary>
        [DispId(10)]
        int ConsultaStatus2G(string siglaWS, string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out string msgResultado,
                            string proxy, string usuario, string senha);

        /// <summary>
        /// Envia lote de Nfe para a SEFAZ
        /// </summary>
        /// <returns>cStat</returns>
        [DispId(11)]
        int EnviaLote2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, out string msgRetWS, out string msgResultado,
            out string nRec, out string dhRecbto, out string tMed,
            string proxy, string usuario, string senha, string licenca);

        /// <summary>
        /// Consulta lote de Nfe para a SEFAZ
        /// </summary>
        [DispId(12)]
        string BuscaLote2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out int cStat, out string msgResultado,
            string nroRecibo, out string cMsg, out string xMsg, string proxy, string usuario, string senha);


        /// <summary>
        /// Consulta NF Nfe para a SEFAZ
        /// </summary>
        /// <returns>cStat</returns>
        [DispId(13)]
        int ConsultaNF2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out string msgResultado,
                        string chaveNFe, string proxy, string usuario, string senha);

        /// <summary>
        /// Cancela NF
        /// </summary>
        [DispId(14)]
        string CancelaNF2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
                          string chaveNFe, string nProtocolo, string justificativa, out string nProtocoloCanc, out string dProtocoloCanc,
                          string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// Inutiliza Nº NF
        /// </summary>
        [DispId(15)]
        string InutilizaNroNF2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado, string cUF, string ano, string CNPJ,
                               string modelo, string serie, string nroNFeInicial, string nroNFeFinal, string justificativa, out string nProtocoloInut, out string dProtocoloInut,
                               string proxy, string usuario, string senha, string licenca);

        /// <summary>
        /// Envia nota fiscal única
        /// </summary>
        [DispId(16)]
        string EnviaNFe2G(string siglaWS, ref string NFe, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
            out string nroRecibo, out string dhRecbto, out string tMed,
            string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// NFeAssinada is passed by ref, so the caller's string can come back replaced. The status
        /// arrives in out cStat, separate from the string return value, and protocol number, date
        /// and the cMsg/xMsg pair also come back through out parameters.
        /// </summary>
        [DispId(17)]
        string BuscaNFe2G(string siglaWS, int tipoAmbiente, ref string NFeAssinada, string nroRecibo, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
                            out int cStat, out string msgResultado, out string nroProtocolo, out string dhProtocolo, out string cMsg, out string xMsg,
                            string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// Consulta Cadastro do Contribuinte
        /// </summary>
        /// <returns>cStat</returns>
        [DispId(18)]
        int ConsultaCad2G(string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out string msgResultado,
                         string tpArgumento, string argumento, string proxy, string usuario, string senha);


        /// <summary>
        /// Envia DPEC
        /// </summary>
        /// <returns>resultado</returns>
        [DispId(19)]
        int EnviaDPEC(ref string DPEC, string nomeCertificado, out string DPECAssinado, out string msgRetWS, out string msgResultado, out string dhRegDPEC, out string nRegDPEC,
            string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// Consulta DPEC
        /// </summary>
        /// <returns>cStat</returns>
        [DispId(20)]
        int ConsultaDPEC(int tipoAmbiente, string nomeCertificado, out string msgDados, out string msgRetWS, out string msgResultado,
           string tpArgumento, string argumento, out string DPEC, string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// Envia Carta de Correção
        /// </summary>
        [DispId(21)]
        string EnviaCCe2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
                        string chaveNFe, string textoCorrecao, int textoAcentuado, int nroCCe, string dataCorrecao, out string nroProtocolo, out string dhProtocolo,
                        string proxy, string usuario, string senha, string licenca);



        /// <summary>
        /// Upload Nota Fiscal Eletrônica via webservice SEFAZ
        /// </summary>
        [DispId(50)]
        int UpLoadNFe(string padrao, string login,
            string NFe, out string msgDados, out string msgRetWS, out string msgResultado, out string listaMsg,
            string proxy, string usuario, string senha);


        /// <summary>
        /// msgDados is ref here: the caller supplies it and may get it back changed. msgCabec,
        /// msgRetWS, msgResultado and chvCLe are pure outputs, the int return carries the outcome,
        /// and the proxy triple comes last as on the SEFAZ calls.
        /// </summary>
        [DispId(51)]
        int EnviaCLe(int tipoAmbiente, string nomeCertificado,
            out string msgCabec, ref string msgDados, out string msgRetWS, out string msgResultado, out string chvCLe,
            string proxy, string usuario, string senha);


        // ************************************************************
        // Assinatura Digital, Certificação digital ICP Brasil
        // ************************************************************
        //
        //

        /// <summary>
        /// Assina nota fiscal e retorna com a NF assinada
        /// </summary>
        [DispId(100)]
        string Assinar(string XMLString, string RefUri, string NomeTitular, out int resultado, out string msgResultado);


        /// <summary>
        /// Valida Assinatura de NF
        /// </summary>
        /// <param name="msgResultado">Mensagem do resultado</param>
        /// <param name="XML">XML que contém a NF</param>
        [DispId(101)]
        int ValidaAssinatura(string XML, out string msgResultado, out string Titular, out string CNPJ, out string NroSerie,
                            out string Emissor, out string InicioValidade, out string FimValidade);


        /// <summary>
        /// Pega Nome do Certificado
        /// </summary>
        [DispId(102)]
        int PegaNomeCertificado(ref string NomeCertificado, out string MsgResultado);


        /// <summary>
        /// Pega os dados do Certificado
        /// </summary>
        [DispId(103)]
        int PegaDadosCertificado(ref string Nome, out string MsgResultado, out string Titular, out string CNPJ,
                                out string NroSerie, out string Emissor, out string InicioValidade, out string FimValidade);


        /// <summary>
        /// Valida um arquivo XML
        /// </summary>
        /// <param name="XML">XML que contém a NF</param>
        [DispId(104)]
        int ValidaXML(string XML, int tipoXML, out string msgResultado, out int qtdeErros, out string erroXML);


        // ************************************************************
        //  Cálculo, montagem das estruturas, etc
        // ************************************************************
        //
        //

        /// <summary>
        /// Cria chave de acesso p/ NFe - sem parâmetro tpEmis
        /// </summary>
        [DispId(200)]
        int CriaChaveNFe(string cUF, string Ano, string Mes, string CNPJ,
            string modelo, string serie, string numero, string codigoSeguranca,
            out string msgResultado, out string cNF, out string cDV, out string chaveNFe);

        /// <summary>
        /// Cria chave de acesso p/ NFe
        /// </summary>
        [DispId(201)]
        int CriaChaveNFe2G(string cUF, string Ano, string Mes, string CNPJ,
            string modelo, string serie, string numero, string tpEmis, string codigoSeguranca,
            out string msgResultado, out string cNF, out string cDV, out string chaveNFe);


        /// <summary>
        /// Text can come back both through the by-ref NFeAssinada and through the string return.
        /// The numeric outcome travels in out resultado and its text in msgResultado, not in the
        /// return string.
        /// </summary>
        [DispId(202)]
        string CriaProcNFe(ref string NFeAssinada, out string protocolo, out int resultado, string nomeCertificado, out string msgResultado,
                          string proxy, string usuario, string senha);


        /// <summary>
        /// Same shape as CriaProcNFe, but with a leading siglaWS and an extra out retCancNFe right
        /// after protocolo, so a positional caller of the older member must reorder its arguments
        /// before switching.
        /// </summary>
        [DispId(203)]
        string CriaProcNFe2G(string siglaWS, ref string NFeAssinada, out string protocolo, out string retCancNFe, out int resultado, string nomeCertificado, out string msgResultado,
                            string proxy, string usuario, string senha);


        /// <summary>
        /// Mirror of CriaProcNFe2G whose by-ref input is cancNFe instead of NFeAssinada; every
        /// other parameter keeps the same position and type.
        /// </summary>
        [DispId(204)]
        string CriaProcCancNFe2G(string siglaWS, ref string cancNFe, out string protocolo, out string retCancNFe, out int resultado, string nomeCertificado, out string msgResultado,
                                string proxy, string usuario, string senha);



        /// <summary>
        /// Cria estrutura XML do DPEC.
        /// </summary>
        [DispId(205)]
        string criaDPEC(string _NFeLote, out int _resultado, out string _msgResultado, out string _erroXML);


        /// <summary>
        /// Cria código de barras de contingência
        /// </summary>
        [DispId(206)]
        int CriaCodigoBarrasContingencia(string cUF, int tipoEmissao, string CNPJ,
            double valorTotalNFe, int destaqueICMSproprio, int destaqueICMSST, DateTime dataEmissaoNFe,
            out string codigoBarras, out string msgResultado);


        /// <summary>
        /// Gera String code128C a partir do código
        /// </summary>
        [DispId(207)]
        int GeraStringCode128C(String codigo, out String code128c, out String msgErro);


        /// <summary>
        /// Envia email
        /// </summary>
        [DispId(208)]
        int EnvEmail(string emailRemetente, string nomeRemetente, string emailDestinatario, string emailBcc,
            string assunto, string mensagem, string arquivos, string smtpCliente, string smtpPorta, string smtpSSL,
            string smtpUsuario, string smtpSenha, string HTML, string confirmacao, out string msgResultado);


        // ************************************************************
        //  Informática
        // ************************************************************
        //
        //

        /// <summary>
        /// Identa XML
        /// </summary>
        [DispId(209)]
        string IdentaXML(string txtXML, out int cResultado, out string msgResultado);

        
        /// <summary>
        /// Elimina identação do XML
        /// </summary>
        [DispId(210)]
        string EliminaIdentacaoXML(string txtXML, out int cResultado, out string msgResultado);

        
        /// <summary>
        /// Texto de arquivo ANSI
        /// </summary>
        [DispId(211)]
        string LeArquivoANSI(string nomeArquivo, out int cResultado, out string msgResultado);

        
        /// <summary>
        /// Encode Base 64 data
        /// </summary>
        [DispId(212)]
        string encodeBase64(string nomeArquivo, out int cResultado, out string msgResultado);

        
        /// <summary>
        /// Decode Base 64 data
        /// </summary>
        [DispId(213)]
        string decodeBase64(string txtBase64, out int cResultado, out string msgResultado);
        
        /// <summary>
        /// Converte arquivo em formato base64Binary
        /// </summary>
        [DispId(214)]
        string ConverteArquivoBase64(string nomeArquivo, out int cResultado, out string msgResultado);


        /// <summary>
        /// Monta XML do Lote de NFes
        /// </summary>
        [DispId(215)]
        string MontaLoteNFe(string versao, string idLote, string NFe,
            out int quantidadeNFe, out int cResultado, out string msgResultado);


        /// <summary>
        /// Pega protocolos da NFe na retConsReciNFe
        /// </summary>
        [DispId(216)]
        string PegaProtNFe(string retConsReciNFe, out string versao, out int tpAmb, out string verAplic, out string nRec, out int cStat,
            out string xMotivo, out int cUF, out int cMsg, out string xMsg, out int qtdeProtNFe, out int cResultado, out string msgResultado);

        
        /// <summary>
        /// Monta procNFe
        /// </summary>
        [DispId(217)]
        string MontaProcNFe(string versao, string enviNFe, string retConsReciNFe, out int qtdeNFe, out int qtdeProcNFe, out int cResultado, out string msgResultado);


        /// <summary>
        /// Função que gera PDF a partir de parâmetros
        /// </summary>
        [DispId(218)]
        int geraPdfDANFE(string _NFe,
            string _origemDadosEmissor,
            string _quadroRecibo, //'N-Não imprime ; S-Imprime
            string _quadroFatura,
            string _quadroISSQN,
            string _nroDPEC,
            string _separadorItem,
            string _nomePDF,
            out string msgResultado);


        /// <summary>
        /// First of the builder members from DispId 300 up, all of which return a string and have
        /// no out status. Any failure must therefore surface in the returned text or as a COM error
        /// HRESULT. Every input here is a string, so nothing numeric is checked at the COM
        /// boundary.
        /// </summary>
        [DispId(300)]
        string emitente(string _CNPJ,
            string _CPF,
            string _xNome,
            string _xFant,
            string _xLgr,
            string _nro,
            string _xCpl,
            string _xBairro,
            string _cMun,
            string _xMun,
            string _UF,
            string _CEP,
            string _cPais,
            string _xPais,
            string _fone,
            string _IE,
            string _IEST,
            string _IM,
            string _CNAE);


        /// <summary>
        /// Address builder with _CNPJ as its only party identifier; localRetirada2G inserts _CPF
        /// right after _CNPJ, shifting every later argument one position.
        /// </summary>
        [DispId(301)]
        string localRetirada(string _CNPJ,
            string _xLgr,
            string _nro,
            string _xCpl,
            string _xBairro,
            string _cMun,
            string _xMun,
            string _UF);


        /// <summary>
        /// Sixteen string inputs. destinatario2G appends _email, while destinatario300 and
        /// destinatario310 insert idEstrangeiro after CPF, so argument positions differ between
        /// these variants.
        /// </summary>
        [DispId(302)]
        string destinatario(string _CNPJ,
            string _CPF,
            string _xNome,
            string _xLgr,
            string _nro,
            string _xCpl,
            string _xBairro,
            string _cMun,
            string _xMun,
            string _UF,
            string _CEP,
            string _cPais,
            string _xPais,
            string _fone,
            string _IE,
            string _IESUF);


        /// <summary>
        /// Same eight-string signature as localRetirada; localEntrega2G adds _CPF as the second
        /// argument.
        /// </summary>
        [DispId(303)]
        string localEntrega(string _CNPJ,
            string _xLgr,
            string _nro,
            string _xCpl,
            string _xBairro,
            string _cMun,
            string _xMun,
            string _UF);

        /// <summary>
        /// Dates arrive as DateTime, which crosses COM as an OLE DATE, and codes such as _cUF,
        /// _mod, _serie and _nNF are ints. _NFref has the string type returned by NFeRef and NFRef.
        /// </summary>
        [DispId(304)]
        string identificador(int _cUF,
            int _cNF,
            string _natOp,
            int _indPag,
            int _mod,
            int _serie,
            int _nNF,
            DateTime _dEmi,
            DateTime _dSaiEnt,
            int _tpNF,
            string _cMunFG,
            string _NFref,
            int _tpImp,
            int _tpEmis,
            int _cDV,
            int _tpAmb,
            int _finNFe,
            int _procEmi,
            string _verProc);


        /// <summary>
        /// Single-string builder whose result has the type of the _NFref parameter of the
        /// identificador members.
        /// </summary>
        [DispId(305)]
        string NFeRef(string _NFe);


        /// <summary>
        /// _AAMM is a string while the numeric codes are ints; NFRefP extends this list with _CPF
        /// and _IE after _CNPJ.
        /// </summary>
        [DispId(306)]
        string NFRef(int _cUF,
            string _AAMM,
            string _CNPJ,
            int _mod,
            int _serie,
            int _nNF);


        /// <summary>
        /// Takes string sections named after transporta, retTransp, veicTransp, reboque and vol, so
        /// each can be fed with that member's string result. transportador2G inserts _vagao and
        /// _balsa before _vol.
        /// </summary>
        [DispId(307)]
        string transportador(string _modFrete,
            string _transporta,
            string _retTransp,
            string _veicTransp,
            string _reboque,
            string _vol);

        /// <summary>
        /// All seven inputs are strings; the result has the type of the _transporta parameter of
        /// transportador and transportador2G.
        /// </summary>
        [DispId(308)]
        string transporta(string _CNPJ,
            string _CPF,
            string _xNome,
            string _IE,
            string _xEnder,
            string _xMun,
            string _UF);


        /// <summary>
        /// Money values and rates are doubles, _CFOP is an int and _cMunFG a string; the result
        /// fits the _retTransp argument of the transportador members.
        /// </summary>
        [DispId(309)]
        string retTransp(double _vServ,
            double _vBCRet,
            double _pICMSRet,
            double _vICMSRet,
            int _CFOP,
            string _cMunFG);


        /// <summary>
        /// Has the same three-string signature as reboque, so the two are told apart only by name
        /// and DispId.
        /// </summary>
        [DispId(310)]
        string veicTransp(string _placa,
            string _UF,
            string _RNTC);


        /// <summary>
        /// Identical parameter list to veicTransp; its result has the type of the _reboque argument
        /// of transportador.
        /// </summary>
        [DispId(311)]
        string reboque(string _placa,
            string _UF,
            string _RNTC);


        /// <summary>
        /// _qVol, _pesoL and _pesoB are doubles and the rest are strings; _lacres shares its name
        /// with the lacres member, whose string result can be passed here.
        /// </summary>
        [DispId(312)]
        string vol(double _qVol,
            string _esp,
            string _marca,
            string _nVol,
            double _pesoL,
            double _pesoB,
            string _lacres);


        /// <summary>
        /// _tpArma is the only int; the other three inputs are strings and the output is a single
        /// string.
        /// </summary>
        [DispId(313)]
        string arma(int _tpArma,
            string _nSerie,
            string _nCano,
            string _descr);


        /// <summary>
        /// Thirteen inputs mixing string codes (_orig, _CST), int modes (_modBC, _modBCST) and
        /// double amounts. icms2G appends nine more fields and icms310 four more after those,
        /// always at the end, so these thirteen keep their positions.
        /// </summary>
        [DispId(314)]
        string icms(string _orig,
            string _CST,
            int _modBC,
            double _pRedBC,
            double _vBC,
            double _pICMS,
            double _vICMS,
            int _modBCST,
            double _pMVAST,
            double _pRedBCST,
            double _vBCST,
            double _pICMSST,
            double _vICMSST);


        /// <summary>
        /// COFINS, COFINSST, PIS and PISST share the tail _vBC, rate, value, _qBCProd, _vAliqProd;
        /// only COFINS and PIS start with a _CST string.
        /// </summary>
        [DispId(315)]
        string COFINS(string _CST,
            double _vBC,
            double _pCOFINS,
            double _vCOFINS,
            double _qBCProd,
            double _vAliqProd);


        /// <summary>
        /// Same five doubles as COFINS, without the _CST code; the result fits the _cofinsst
        /// argument of the imposto members.
        /// </summary>
        [DispId(316)]
        string COFINSST(double _vBC,
            double _pCOFINS,
            double _vCOFINS,
            double _qBCProd,
            double _vAliqProd);


        /// <summary>
        /// Five doubles mirroring COFINSST; the result fits _pisst of imposto and imposto2G and
        /// Grupo_Pisst of imposto310.
        /// </summary>
        [DispId(317)]
        string PISST(double _vBC,
            double _pPIS,
            double _vPIS,
            double _qBCProd,
            double _vAliqProd);


        /// <summary>
        /// Mirrors COFINS with PIS-named rate and value; the string result fits the _pis argument
        /// of the imposto members.
        /// </summary>
        [DispId(318)]
        string PIS(string _CST,
            double _vBC,
            double _pPIS,
            double _vPIS,
            double _qBCProd,
            double _vAliqProd);


        /// <summary>
        /// Four double amounts and no code parameter; the result fits the _ii argument of the
        /// imposto members.
        /// </summary>
        [DispId(319)]
        string II(double _vBC,
            double _vDespAdu,
            double _vII,
            double _vIOF);


        /// <summary>
        /// Codes are strings, while _qSelo, _vBC, _pIPI, _vIPI, _qUnid and _vUnid are doubles; the
        /// result fits the _ipi argument of the imposto members.
        /// </summary>
        [DispId(320)]
        string IPI(string _clEnq,
            string _CNPJProd,
            string _cSelo,
            double _qSelo,
            string _cEnq,
            string _CST,
            double _vBC,
            double _pIPI,
            double _vIPI,
            double _qUnid,
            double _vUnid);


        /// <summary>
        /// _cListServ is an int here. ISSQN2G appends _cSitTrib, and ISSQN310 makes the list code a
        /// string and appends vDeducao_Opc through indIncentivo.
        /// </summary>
        [DispId(321)]
        string ISSQN(
            double _vBC,
            double _vAliq,
            double _vISSQN,
            string _cMunFG,
            int _cListServ);

        /// <summary>
        /// Wraps one string; the output has the type of detalhe's _infAdProd and of detalhe310's
        /// infAdProd_Opc.
        /// </summary>
        [DispId(322)]
        string infAdProd(string _infAdProd);


        /// <summary>
        /// _obsCont, _obsFisco and _procRef share names with the obsCont, obsFisco and procRef
        /// members, whose string results can be passed in; infAdic2G has the identical signature.
        /// </summary>
        [DispId(323)]
        string infAdic(string _infAdFisco,
            string _infCpl,
            string _obsCont,
            string _obsFisco,
            String _procRef);

        /// <summary>
        /// Twenty inputs. _qCom, _vUnCom, _qTrib and _vUnTrib are doubles here but strings in
        /// produto2G and later, and _genero exists only in this version. _DI has the type of DI's
        /// string result.
        /// </summary>
        [DispId(324)]
        string produto(string _cProd,
            string _cEAN,
            string _xProd,
            string _NCM,
            string _EXTIPI,
            int _genero,
            int _CFOP,
            string _uCom,
            double _qCom,
            double _vUnCom,
            double _vProd,
            string _cEANTrib,
            string _uTrib,
            double _qTrib,
            double _vUnTrib,
            double _vFrete,
            double _vSeg,
            double _vDesc,
            string _DI,
            string _DetEspecifico);


        /// <summary>
        /// Fourteen double totals ending in _vNF. totalICMSNovo appends vTotTrib, totalICMS310 also
        /// vICMSDeson, and totalICMSNT2015003 three more fields, each at the end, so these fourteen
        /// positions stay valid.
        /// </summary>
        [DispId(325)]
        string totalICMS(double _vBC,
            double _vICMS,
            double _vBCST,
            double _vST,
            double _vProd,
            double _vFrete,
            double _vSeg,
            double _vDesc,
            double _vII,
            double _vIPI,
            double _vPIS,
            double _vCOFINS,
            double _vOutro,
            double _vNF);


        /// <summary>
        /// Five doubles whose result fits the _ISSQNtot argument of total; totalISS310 starts with
        /// the same five and then adds dCompet and further fields.
        /// </summary>
        [DispId(326)]
        string totalISS(double _vServ,
            double _vBC,
            double _vISS,
            double _vPIS,
            double _vCOFINS);


        /// <summary>
        /// Seven double amounts; the result fits the _retTrib argument of total.
        /// </summary>
        [DispId(327)]
        string tributoRetido(double _vRetPIS,
            double _vRetCOFINS,
            double _vRetCSLL,
            double _vBCIRRF,
            double _vIRRF,
            double _vBCRetPrev,
            double _vRetPrev);


        /// <summary>
        /// Combines three strings whose types match the results of totalICMS, totalISS and
        /// tributoRetido; no numeric totals are taken here.
        /// </summary>
        [DispId(328)]
        string total(string _ICMSTot,
            string _ISSQNtot,
            string _retTrib);


        /// <summary>
        /// _nItem is an int, and the three other inputs are strings matching the results of
        /// produto, imposto and infAdProd; detalhe310 adds two trailing doubles.
        /// </summary>
        [DispId(329)]
        string detalhe(int _nItem,
            string _produto,
            string _imposto,
            string _infAdProd);


        /// <summary>
        /// Eight string groups in the fixed order icms, ipi, ii, pis, pisst, cofins, cofinsst,
        /// issqn, matching the builders of those names. imposto2G has the identical list, while
        /// imposto2GNovo puts a double _vTotTrib in front and shifts every group one place.
        /// </summary>
        [DispId(330)]
        string imposto(string _icms,
            string _ipi,
            string _ii,
            string _pis,
            string _pisst,
            string _cofins,
            string _cofinsst,
            string _issqn);


        /// <summary>
        /// _dFab and _dVal are DateTime values marshaled to COM as DATE; the quantity and price are
        /// doubles.
        /// </summary>
        [DispId(331)]
        string med(string _nLote,
            double _qLote,
            DateTime _dFab,
            DateTime _dVal,
            double _vPMC);

        /// <summary>
        /// Top-level assembler taking fifteen string sections, several named after builder results
        /// (_emit, _dest, _total, _cobr, _infAdic, _exporta, _compra). NFe2G appends _cana, and
        /// NFe300 and NFe310 insert pag_Opc before infAdic_Opc, so their later positions differ
        /// from this one.
        /// </summary>
        [DispId(332)]
        string NFe(string _versao,
            string _Id,
            string _ide,
            string _emit,
            string _avulsa,
            string _dest,
            string _retirada,
            string _entrega,
            string _detalhes,
            string _total,
            string _transp,
            string _cobr,
            string _infAdic,
            string _exporta,
            string _compra);


        /// <summary>
        /// Three strings; the result fits the _compra argument of the NFe assemblers.
        /// </summary>
        [DispId(333)]
        string compra(string _xNEmp,
            string _xPed,
            string _xCont);


        /// <summary>
        /// Two strings; exporta310 renames the first to UFSaidaPais and appends xLocDespacho_Opc.
        /// </summary>
        [DispId(334)]
        string exporta(string _UFEmbarq,
            string _xLocEmbarq);


        /// <summary>
        /// _nProc is a string and _indProc an int; the result fits infAdic's _procRef.
        /// </summary>
        [DispId(335)]
        string procRef(String _nProc,
            int _indProc);


        /// <summary>
        /// Takes _xCampo and _xTexto, the same signature as obsCont, so the two differ only by name
        /// and DispId; the result fits infAdic's _obsFisco.
        /// </summary>
        [DispId(336)]
        string obsFisco(string _xCampo,
            string _xTexto);


        /// <summary>
        /// Identical parameters to obsFisco; the result fits infAdic's _obsCont argument.
        /// </summary>
        [DispId(337)]
        string obsCont(string _xCampo,
            string _xTexto);


        /// <summary>
        /// _nfat is a string, _vOrig, _vDesc and _vLiq are doubles, and _dup has the type of dup's
        /// string result.
        /// </summary>
        [DispId(338)]
        string cobr(string _nfat,
            double _vOrig,
            double _vDesc,
            double _vLiq,
            string _dup);


        /// <summary>
        /// _dVenc crosses COM as a DATE and _vDup is a double; the result fits cobr's _dup
        /// argument.
        /// </summary>
        [DispId(339)]
        string dup(string _nDup,
            DateTime _dVenc,
            double _vDup);


        /// <summary>
        /// Twenty-two inputs, only _tpOp an int, with weights and years passed as strings.
        /// veicProd2G renames _CM3 and _CMKG, drops _RENAVAM and appends three fields, so positions
        /// shift after _dist.
        /// </summary>
        [DispId(340)]
        string veicProd(int _tpOp,
            string _chassi,
            string _cCor,
            string _xCor,
            string _pot,
            string _CM3,
            string _peloL,
            string _pesoB,
            string _nSerie,
            string _tpComb,
            string _nMotor,
            string _CMKG,
            string _dist,
            string _RENAVAM,
            string _anoMod,
            string _anoFab,
            string _tpPint,
            string _tpVeic,
            string _espVeic,
            string _VIN,
            string _condVeic,
            string _cMod);


        /// <summary>
        /// Two ints, a string and a double; the result fits DI's _adi argument, and adi310 appends
        /// nDraw_Opc.
        /// </summary>
        [DispId(341)]
        string adi(int _nAdicao,
            int _nSeqAdic,
            string _cFabricante,
            double _vDescDI);


        /// <summary>
        /// Two DateTime dates plus strings, with _adi taking adi's result. DI310 passes its dates
        /// as strings and adds tpViaTransp, vAFRMM_Opc, tpIntermedio, CNPJ_Opc and UFTerceiro_Opc.
        /// </summary>
        [DispId(342)]
        string DI(string _nDI,
            DateTime _dDi,
            string _xLocDesemb,
            string _UFDesemb,
            DateTime _dDesemb,
            string _cExportador,
            string _adi);


        /// <summary>
        /// Fifteen inputs: two leading codes, twelve doubles and a trailing _UFCons. comb2G keeps
        /// only seven of them and moves _UFCons to fourth place.
        /// </summary>
        [DispId(343)]
        string comb(string _cProdANP,
            string _CODIF,
            double _qTemp,
            double _qBCProd,
            double _vAliqProd,
            double _vCIDE,
            double _vBCICMS,
            double _vICMS,
            double _vBCICMSST,
            double _vICMSST,
            double _vBCICMSSTDest,
            double _vICMSSTDest,
            double _vBCICMSSTCons,
            double _vICMSSTCons,
            string _UFCons);


        /// <summary>
        /// _dEmi and _dPag are DateTime and _vDAR a double, the rest strings; the result fits
        /// _avulsa of NFe and NFe2G and avulsa_Opc of the later assemblers.
        /// </summary>
        [DispId(344)]
        string avulsa(string _CNPJ,
            string _xOrgao,
            string _matr,
            string _xAgente,
            string _fone,
            string _UF,
            string _nDAR,
            DateTime _dEmi,
            double _vDAR,
            string _repEmi,
            DateTime _dPag);


        /// <summary>
        /// Single-string builder whose result has the type of vol's _lacres argument.
        /// </summary>
        [DispId(345)]
        string lacres(string _lacre);


        /// <summary>
        /// The nineteen emitente inputs in the same order plus _CRT last, so a caller moves from
        /// emitente by appending one argument.
        /// </summary>
        [DispId(346)]
        string emitente2G(string _CNPJ,
            string _CPF,
            string _xNome,
            string _xFant,
            string _xLgr,
            string _nro,
            string _xCpl,
            string _xBairro,
            string _cMun,
            string _xMun,
            string _UF,
            string _CEP,
            string _cPais,
            string _xPais,
            string _fone,
            string _IE,
            string _IEST,
            string _IM,
            string _CNAE,
            string _CRT);


        /// <summary>
        /// Nine strings; compared with localRetirada, _CPF sits second and every later field moves
        /// one position.
        /// </summary>
        [DispId(347)]
        string localRetirada2G(string _CNPJ,
            string _CPF,
            string _xLgr,
            string _nro,
            string _xCpl,
            string _xBairro,
            string _cMun,
            string _xMun,
            string _UF);


        /// <summary>
        /// destinatario's sixteen strings in order, with _email appended at the end.
        /// </summary>
        [DispId(348)]
        string destinatario2G(string _CNPJ,
            string _CPF,
            string _xNome,
            string _xLgr,
            string _nro,
            string _xCpl,
            string _xBairro,
            string _cMun,
            string _xMun,
            string _UF,
            string _CEP,
            string _cPais,
            string _xPais,
            string _fone,
            string _IE,
            string _IESUF,
            string _email);


        /// <summary>
        /// Same signature as localRetirada2G; it adds _CPF second to the older localEntrega list.
        /// </summary>
        [DispId(349)]
        string localEntrega2G(string _CNPJ,
            string _CPF,
            string _xLgr,
            string _nro,
            string _xCpl,
            string _xBairro,
            string _cMun,
            string _xMun,
            string _UF);

        /// <summary>
        /// Extends identificador with a string _hSaiEnt after _dSaiEnt and with _dhCont (DateTime)
        /// and _xJust at the end. Because _hSaiEnt is inserted mid-list, every argument after
        /// _dSaiEnt shifts one place.
        /// </summary>
        [DispId(350)]
        string identificador2G(int _cUF,
            int _cNF,
            string _natOp,
            int _indPag,
            int _mod,
            int _serie,
            int _nNF,
            DateTime _dEmi,
            DateTime _dSaiEnt,
            string _hSaiEnt,
            int _tpNF,
            string _cMunFG,
            string _NFref,
            int _tpImp,
            int _tpEmis,
            int _cDV,
            int _tpAmb,
            int _finNFe,
            int _procEmi,
            string _verProc,
            DateTime _dhCont,
            string _xJust);


        /// <summary>
        /// transportador's list with _vagao and _balsa inserted before _vol, which moves _vol from
        /// sixth to eighth position.
        /// </summary>
        [DispId(351)]
        string transportador2G(string _modFrete,
            string _transporta,
            string _retTransp,
            string _veicTransp,
            string _reboque,
            string _vagao,
            string _balsa,
            string _vol);


        /// <summary>
        /// icms plus nine trailing fields: four doubles, int _motDesICMS, double _pBCOp, string
        /// _UFST and two doubles; the first thirteen keep icms order.
        /// </summary>
        [DispId(352)]
        string icms2G(string _orig,
            string _CST,
            int _modBC,
            double _pRedBC,
            double _vBC,
            double _pICMS,
            double _vICMS,
            int _modBCST,
            double _pMVAST,
            double _pRedBCST,
            double _vBCST,
            double _pICMSST,
            double _vICMSST,
            double _vBCSTRet,
            double _vICMSSRet,
            double _vBCSTDest,
            double _vICMSSTDest,
            int _motDesICMS,
            double _pBCOp,
            string _UFST,
            double _pCredSN,
            double _vCredICMSSN);


        /// <summary>
        /// ISSQN with _cSitTrib appended as a string; _cListServ stays an int here.
        /// </summary>
        [DispId(353)]
        string ISSQN2G(
            double _vBC,
            double _vAliq,
            double _vISSQN,
            string _cMunFG,
            int _cListServ,
            string _cSitTrib);


        /// <summary>
        /// Parameter list identical to infAdic; only the name and DispId tell them apart.
        /// </summary>
        [DispId(354)]
        string infAdic2G(string _infAdFisco,
            string _infCpl,
            string _obsCont,
            string _obsFisco,
            String _procRef);


        /// <summary>
        /// _qCom, _vUnCom, _qTrib and _vUnTrib become strings, so these numbers arrive exactly as
        /// the caller wrote them instead of as COM doubles. _genero is dropped, and _vOutro,
        /// _indTot, _xPed and int _nItemPed are added.
        /// </summary>
        [DispId(355)]
        string produto2G(string _cProd,
            string _cEAN,
            string _xProd,
            string _NCM,
            string _EXTIPI,
            int _CFOP,
            string _uCom,
            string _qCom,
            string _vUnCom,
            double _vProd,
            string _cEANTrib,
            string _uTrib,
            string _qTrib,
            string _vUnTrib,
            double _vFrete,
            double _vSeg,
            double _vDesc,
            double _vOutro,
            int _indTot,
            string _DI,
            string _DetEspecifico,
            string _xPed,
            int _nItemPed);


        /// <summary>
        /// Twenty-four inputs: veicProd with _CM3 and _CMKG renamed _cilin and _CMT, _RENAVAM
        /// removed, and _cCorDENATRAN, _lota and _tpRest appended.
        /// </summary>
        [DispId(356)]
        string veicProd2G(int _tpOp,
            string _chassi,
            string _cCor,
            string _xCor,
            string _pot,
            string _cilin,
            string _peloL,
            string _pesoB,
            string _nSerie,
            string _tpComb,
            string _nMotor,
            string _CMT,
            string _dist,
            string _anoMod,
            string _anoFab,
            string _tpPint,
            string _tpVeic,
            string _espVeic,
            string _VIN,
            string _condVeic,
            string _cMod,
            string _cCorDENATRAN,
            string _lota,
            string _tpRest);


        /// <summary>
        /// Only seven inputs: two codes, _qTemp, then _UFCons, then three doubles; the ICMS-named
        /// doubles of comb are absent.
        /// </summary>
        [DispId(357)]
        string comb2G(string _cProdANP,
            string _CODIF,
            double _qTemp,
            string _UFCons,
            double _qBCProd,
            double _vAliqProd,
            double _vCIDE);


        /// <summary>
        /// NFRef with _CPF and _IE inserted after _CNPJ, so _mod, _serie and _nNF each move two
        /// places right.
        /// </summary>
        [DispId(358)]
        string NFRefP(int _cUF,
            string _AAMM,
            string _CNPJ,
            string _CPF,
            string _IE,
            int _mod,
            int _serie,
            int _nNF);


        /// <summary>
        /// One string in and one out, the same shape as NFeRef and NVE.
        /// </summary>
        [DispId(359)]
        string CTeRef(string _CTe);


        /// <summary>
        /// _mod is a string here, unlike the int _mod of NFRef, while _nECF and _nCOO are ints.
        /// </summary>
        [DispId(360)]
        string ECFRef(string _mod,
            int _nECF,
            int _nCOO);


        /// <summary>
        /// _dia is an int and _qtde a string; the result fits cana's _forDias argument.
        /// </summary>
        [DispId(361)]
        string forDia(int _dia,
            string _qtde);


        /// <summary>
        /// A string and a double; the result fits cana's _deducs argument.
        /// </summary>
        [DispId(362)]
        string deduc(string _xDed,
            double _vDed);


        /// <summary>
        /// _forDias and _deducs take ready strings from forDia and deduc, quantities are strings
        /// and the last three values doubles; the result fits NFe2G's _cana.
        /// </summary>
        [DispId(363)]
        string cana(string _safra,
            string _ref,
            string _forDias,
            string _qTotMes,
            string _qTotAnt,
            string _qTotGer,
            string _deducs,
            double _vFor,
            double _vTotDed,
            double _vLiqFor);

        /// <summary>
        /// NFe's fifteen sections in the same order, with _cana appended at the end.
        /// </summary>
        [DispId(364)]
        string NFe2G(string _versao,
            string _Id,
            string _ide,
            string _emit,
            string _avulsa,
            string _dest,
            string _retirada,
            string _entrega,
            string _detalhes,
            string _total,
            string _transp,
            string _cobr,
            string _infAdic,
            string _exporta,
            string _compra,
            string _cana);


        /// <summary>
        /// Same eight strings in the same order as imposto, distinct only by name and DispId.
        /// </summary>
        [DispId(365)]
        string imposto2G(string _icms,
            string _ipi,
            string _ii,
            string _pis,
            string _pisst,
            string _cofins,
            string _cofinsst,
            string _issqn);


        /// <summary>
        /// Returns the converted text as a string. The out parameters carry txtNumerado, the erros
        /// text with its count qtErros, a numeric resultado and msgResultado.
        /// </summary>
        [DispId(400)]
        string Txt2XML(string txt, int geraChaveNFe, string codigoSeguranca, out string txtNumerado, out int resultado, out string erros,
                       out int qtErros, out string msgResultado);


        /// <summary>
        /// Identical signature to Txt2XML and Txt2XML310, so the caller picks the conversion by
        /// member name alone.
        /// </summary>
        [DispId(401)]
        string Txt2XML2G(string txt, int geraChaveNFe, string codigoSeguranca, out string txtNumerado, out int resultado, out string erros,
                        out int qtErros, out string msgResultado);


        /// <summary>
        /// Here resultado comes after erros and qtErros, but in Txt2XML it comes before them, so
        /// one positional argument list cannot be reused for the other.
        /// </summary>
        [DispId(402)]
        string XML2Txt(string XML, out string erros, out int qtErros, out int resultado, out string msgResultado);


        /// <summary>
        /// Takes CNPJ and licenca as strings and returns a string; unlike Versao it has inputs.
        /// </summary>
        [DispId(500)]
        // Versão com licença
        string versaoLicenca(string CNPJ,
            string licenca);


        /// <summary>
        /// Returns an int status with any message in msgResultado; remote and local file names are
        /// separate arguments, and usuario and senha are plain strings.
        /// </summary>
        [DispId(501)]
        // Upload via FTP
        int ftpUpload(string servidorFTP,
            string nomeArquivoRemoto,
            string nomeArquivoLocal,
            string usuario,
            string senha,
            out string msgResultado);

        /// <summary>
        /// Download via FTP
        /// </summary>
        [DispId(502)]
        int ftpDownload(string servidorFTP,
            string nomeArquivoRemoto,
            string nomeArquivoLocal,
            string usuario,
            string senha,
            out string msgResultado);

        /// <summary>
        /// tpEvento is an int while dhEvento is a string whose format is up to the caller. The
        /// string return is separate from the cStat, protocol number and date outputs.
        /// </summary>
        [DispId(503)]
        // Envia Manifestação do Destinatário
        string EnviaManDest(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
                            string chaveNFe, string CNPJAutor, string dhEvento, int tpEvento, string xJust,
                            out string nroProtocolo, out string dhProtocolo,
                            string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// ultNSU is an input and ultNSUConsultado an output string, alongside dhResp and the int
        /// indCont; indNFe and indEmi are ints.
        /// </summary>
        [DispId(504)]
        // Consulta Notas como Destinatário
        string ConsultaNFDest(string siglaWS, string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
                                string CNPJ, int indNFe, int indEmi, string ultNSU, out string dhResp, out int indCont, out string ultNSUConsultado,
                                string proxy, string usuario, string senha, string licenca);

        /// <summary>
        /// Download de NFe(s) pelo webservice
        /// </summary>
        [DispId(505)]
        string DownloadNFWS(string siglaWS, string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
                            string CNPJDest, string chaveNFe,
                            string proxy, string usuario, string senha, string licenca);

        /// <summary>
        /// Download de arquivo XML de 1 NFe
        /// </summary>
        [DispId(506)]
        string DownloadNFWeb(string nomeCertificado, string chaveNFe,
                             string CNPJ, out int resultado, out string msgResultado, string licenca);

        /// <summary>
        /// InutilizaNroNF2G's parameters without usuario and senha; only proxy and licenca follow
        /// the protocol outputs.
        /// </summary>
        [DispId(507)]
        string InutilizaNroNF2G_xBase(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
                                     string cUF, string ano, string CNPJ,
                                     string modelo, string serie, string nroNFeInicial, string nroNFeFinal, string justificativa,
                                     out string nProtocoloInut, out string dProtocoloInut,
                                     string proxy, string licenca);

        /// <summary>
        /// msgDados is by ref and can come back changed; the receipt values return through
        /// nroRecibo, dhRecibo and tEstProc.
        /// </summary>
        [DispId(508)]
        // Envia Lote GNRE
        int EnviaGNRE(int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, out string msgRetWS, out string msgResultado,
            out string nroRecibo, out string dhRecibo, out string tEstProc,
            string proxy, string usuario, string senha);


        /// <summary>
        /// nroRecibo sits between msgRetWS and cStat, unlike BuscaLote2G where it follows
        /// msgResultado, and there is no licenca argument.
        /// </summary>
        [DispId(509)]
        // Busca Lote GNRE 
        string BuscaGNRE(int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
        string nroRecibo, out int cStat, out string msgResultado,
        string proxy, string usuario, string senha);


        /// <summary>
        /// UF and receita sit between msgDados and cStat; unlike BuscaGNRE there is no msgRetWS
        /// output.
        /// </summary>
        [DispId(510)]
        // Consulta Configurações GNRE
        string ConsultaConfigGNRE(int tipoAmbiente, string nomeCertificado, string versao, out string msgDados,
        string UF, string receita, out int cStat, out string msgResultado,
        string proxy, string usuario, string senha);


        /// <summary>
        /// CancelaNF2G's parameters with a string dhEvento inserted after justificativa; the output
        /// order is unchanged.
        /// </summary>
        [DispId(511)]
        // Cancela NF por evento
        string CancelaNFEvento(
            string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
            string chaveNFe, string nProtocolo, string justificativa, string dhEvento,
            out string nProtocoloCanc, out string dProtocoloCanc,
            string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// Besides the usual status outputs, returns protNFe, eventoCanc and eventoCCe as three
        /// separate out strings; it takes no licenca.
        /// </summary>
        [DispId(512)]
        // Consulta NF de Evento (cancelamento, carta correção)
        string ConsultaNFEvento(
            string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
            string chaveNFe, out string protNFe, out string eventoCanc, out string eventoCCe,
            string proxy, string usuario, string senha);

        /// <summary>
        /// produto2G's list with _nItemPed changed from int to string; every other type and
        /// position is unchanged.
        /// </summary>
        [DispId(513)]
        string produto2GItem(string _cProd,
            string _cEAN,
            string _xProd,
            string _NCM,
            string _EXTIPI,
            int _CFOP,
            string _uCom,
            string _qCom,
            string _vUnCom,
            double _vProd,
            string _cEANTrib,
            string _uTrib,
            string _qTrib,
            string _vUnTrib,
            double _vFrete,
            double _vSeg,
            double _vDesc,
            double _vOutro,
            int _indTot,
            string _DI,
            string _DetEspecifico,
            string _xPed,
            string _nItemPed);

        /// <summary>
        /// imposto2G's eight strings preceded by a double _vTotTrib, so each group argument moves
        /// one place right.
        /// </summary>
        [DispId(520)]
        string imposto2GNovo(double _vTotTrib,
            string _icms, string _ipi, string _ii, string _pis, string _pisst, string _cofins, string _cofinsst, string _issqn);

        /// <summary>
        /// totalICMS's fourteen doubles in order plus vTotTrib. The names drop the leading
        /// underscore, which matters only to callers using named arguments through IDispatch.
        /// </summary>
        [DispId(521)]
        string totalICMSNovo(double vBC,
            double vICMS,
            double vBCST,
            double vST,
            double vProd,
            double vFrete,
            double vSeg,
            double vDesc,
            double vII,
            double vIPI,
            double vPIS,
            double vCOFINS,
            double vOutro,
            double vNF,
            double vTotTrib);

        /// <summary>
        /// produto2GItem's signature with String _nFCI appended.
        /// </summary>
        [DispId(522)]
        string produto2GFCI(string _cProd,
            string _cEAN,
            string _xProd,
            string _NCM,
            string _EXTIPI,
            int _CFOP,
            string _uCom,
            string _qCom,
            string _vUnCom,
            double _vProd,
            string _cEANTrib,
            string _uTrib,
            string _qTrib,
            string _vUnTrib,
            double _vFrete,
            double _vSeg,
            double _vDesc,
            double _vOutro,
            int _indTot,
            string _DI,
            string _DetEspecifico,
            string _xPed,
            string _nItemPed,
            String _nFCI);


        /// <summary>
        /// EnvEmail's fifteen parameters in order, with timeout appended as a string after
        /// msgResultado; port and SSL settings are strings as well.
        /// </summary>
        [DispId(523)]
        //Envia email com timeout
        int EnvEmail2(string eMailRemetente, string nomeRemetente, string eMailDestinatario, string eMailBcc, string assunto, string mensagem, string arquivos, string smtpCliente, string smtpPorta, string smtpSSL,
                    string smtpUsuario, string smtpSenha, string HTML, string confirmacao, out string msgResultado, string timeout);

        /// <summary>
        /// Envia NF síncrono
        /// </summary>
        [DispId(524)]
        string EnviaNFSincrono(
            string siglaWS,
            string NFe,
            string nomeCertificado,
            string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
            out string nroProtocolo, out string dhProtocolo, out string NFAssinada,
            string proxy, string usuario, string senha, string licenca);

        /// <summary>
        /// Unlike EnviaLote2G, msgDados is passed by value, so no changed copy comes back, and an
        /// int GZip follows it; results come through nRec, dhRecbto and tMed.
        /// </summary>
        [DispId(525)]
        int EnviaLoteV3(
            string siglaWS,
            int tipoAmbiente,
            string nomeCertificado,
            string versao, string msgDados, int GZip, out string msgRetWS, out string msgResultado,
            out string nRec, out string dhRecbto, out string tMed,
            string proxy, string usuario, string senha, string licenca);

        /// <summary>
        /// Same parameter order and types as BuscaLote2G.
        /// </summary>
        [DispId(526)]
        string BuscaLoteV3(
            string siglaWS,
            int tipoAmbiente,

            string nomeCertificado,
            string versao, out string msgDados, out int cStat, out string msgResultado,
            string nroRecibo, out string cMsg, out string xMsg,
            string proxy, string usuario, string senha);


        /// <summary>
        /// dhEmi, dhSaiEnt and dhCont_Opc are strings rather than DateTime, so no COM date
        /// conversion occurs and the text format is the caller's. idDest, indFinal and indPres are
        /// added as ints.
        /// </summary>
        [DispId(527)]
        string identificador300(int cUF,
            int cNF,
            string natOp,
            int indPag,
            int mod,
            int serie,
            int nNF,
            string dhEmi,
            string dhSaiEnt,
            int tpNF,
            int idDest,
            string cMunFG,
            string NFref_Opc,
            int tpImp,
            int tpEmis,
            int cDV,
            int tpAmb,
            int finNFe,
            int indFinal,
            int indPres,
            int procEmi,
            string verProc,
            string dhCont_Opc,
            string xJust_Opc);


        /// <summary>
        /// destinatario2G's fields with idEstrangeiro inserted after CPF, so every later field
        /// shifts one place; the last one is named eMail.
        /// </summary>
        [DispId(528)]
        string destinatario300(string CNPJ,
            string CPF,
            string idEstrangeiro,
            string xNome,
            string xLgr,
            string nro,
            string xCpl,
            string xBairro,
            string cMun,
            string xMun,
            string UF,
            string CEP,
            string cPais,
            string xPais,
            string fone,
            string IE,
            string IESUF,
            string eMail);


        /// <summary>
        /// tPag is a string and vPag a double, followed by three _Opc strings; the result fits
        /// NFe300's pag_Opc, and pagamentoNT2015002 appends tpIntegra_Opc.
        /// </summary>
        [DispId(529)]
        string pagamento(
            string tPag,
            double vPag,
            string CNPJ_Opc,
            string tBand_Opc,
            string cAut_Opc);

        /// <summary>
        /// Seventeen string sections: NFe2G's list with pag_Opc inserted after cobr_Opc, so
        /// infAdic_Opc onward shift by one.
        /// </summary>
        [DispId(530)]
        string NFe300(string versao,
            string Id,
            string ide,
            string emit,
            string avulsa_Opc,
            string dest,
            string retirada_Opc,
            string entrega_Opc,
            string detalhes,
            string total,
            string transp,
            string cobr_Opc,
            string pag_Opc,
            string infAdic_Opc,
            string exporta_Opc,
            string compra_Opc,
            string cana_Opc);

        /// <summary>
        /// url is by ref, so the caller's string goes in and can come back replaced; the int return
        /// is the status and msgResultado its text.
        /// </summary>
        [DispId(531)]
        //Cria URL NFCe
        int geraUrlNFCe(
            string idToken,
            string Token,
            string versaoQRCode,
            string NFCe,
            ref string url,
            out string msgResultado);


        /// <summary>
        /// Twenty strings: destinatario300 with indIEDest inserted before IE_Opc and IM_Opc
        /// inserted after IESUF_Opc.
        /// </summary>
        [DispId(532)]
        string destinatario310(string CNPJ,
           string CPF,
           string idEstrangeiro,
           string xNome,
           string xLgr,
           string nro,
           string xCpl_Opc,
           string xBairro,
           string cMun,
           string xMun,
           string UF,
           string CEP_Opc,
           string cPais_Opc,
           string xPais_Opc,
           string fone_Opc,
           string indIEDest,
           string IE_Opc,
           string IESUF_Opc,
           string IM_Opc,
           string eMail_Opc);


        /// <summary>
        /// NFe300's seventeen sections plus autXML_Opc at the end, which has the type of autXML's
        /// string result.
        /// </summary>
        [DispId(533)]
        string NFe310(string versao,
           string Id,
           string ide,
           string emit,
           string avulsa_Opc,
           string dest_Opc,
           string retirada_Opc,
           string entrega_Opc,
           string detalhes,
           string total,
           string transp,
           string cobr_Opc,
           string pag_Opc,
           string infAdic_Opc,
           string exporta_Opc,
           string compra_Opc,
           string cana_Opc,
           string autXML_Opc);


        /// <summary>
        /// produto2GFCI's shape with NVE_Opc after NCM and detExport_Opc after DI_Opc; each
        /// insertion moves every later argument.
        /// </summary>
        [DispId(534)]
        string produto310(string cProd,
            string cEAN,
            string xProd,
            string NCM,
            string NVE_Opc,
            string EXTIPI_Opc,
            int CFOP,
            string uCom,
            string qCom,
            string vUnCom,
            double vProd,
            string cEANTrib,
            string uTrib,
            string qTrib,
            string vUnTrib,
            double vFrete,
            double vSeg,
            double vDesc,
            double vOutro,
            int indTot,
            string DI_Opc,
            string detExport_Opc,
            string DetEspecifico_Opc,
            string xPed_Opc,
            string nItemPed_Opc,
            string nFCI_Opc);


        /// <summary>
        /// adi with nDraw_Opc appended; vDescDI_Opc is still a double.
        /// </summary>
        [DispId(535)]
        string adi310(int nAdicao,
            int nSeqAdic,
            string cFabricante,
            double vDescDI_Opc,
            string nDraw_Opc);


        /// <summary>
        /// dDi and dDesemb are strings here, not DateTime as in DI; tpViaTransp and tpIntermedio
        /// are ints and vAFRMM_Opc is a double.
        /// </summary>
        [DispId(536)]
        string DI310(string nDI,
            string dDi,
            string xLocDesemb,
            string UFDesemb,
            string dDesemb,
            int tpViaTransp,
            double vAFRMM_Opc,
            int tpIntermedio,
            string CNPJ_Opc,
            string UFTerceiro_Opc,
            string cExportador,
            string adi);


        /// <summary>
        /// Four strings, qExport included; the result fits produto310's detExport_Opc.
        /// </summary>
        [DispId(537)]
        string detExport(
            string nDraw_Opc,
            string nRE,
            string chNFe,
            string qExport);


        /// <summary>
        /// The parameter shares the member's name; one string in, one string out.
        /// </summary>
        [DispId(538)]
        string nRECOPI(string nRECOPI);


        /// <summary>
        /// icms2G's twenty-two fields followed by four doubles, vICMSDeson through vICMSDif. Two
        /// names differ from icms2G, which only named-argument callers notice.
        /// </summary>
        [DispId(539)]
        string icms310(string orig,
            string CST,
            int modBC,
            double pRedBC,
            double vBC,
            double pICMS,
            double vICMS,
            int modBCST,
            double pMVAST,
            double pRedBCST,
            double vBCST,
            double pICMSST,
            double vICMSST,
            double vBCSTRet,
            double vICMSSTRet,
            double vBCICMSSTDest,
            double vICMSSTDest,
            int motDesICMS,
            double pBCOp,
            string UFST,
            double pCredSN,
            double vCredICMSSN,
            double vICMSDeson,
            double vICMSOp,
            double pDif,
            double vICMSDif);


        /// <summary>
        /// totalICMSNovo's fifteen doubles with vICMSDeson appended.
        /// </summary>
        [DispId(540)]
        string totalICMS310(double vBC,
            double vICMS,
            double vBCST,
            double vST,
            double vProd,
            double vFrete,
            double vSeg,
            double vDesc,
            double vII,
            double vIPI,
            double vPIS,
            double vCOFINS,
            double vOutro,
            double vNF,
            double vTotTrib,
            double vICMSDeson);


        /// <summary>
        /// detalhe with two trailing doubles, pDevol_Opc and vIPIDevol_Opc. Doubles cannot be null,
        /// so a COM caller must pass a number for each.
        /// </summary>
        [DispId(541)]
        string detalhe310(int nItem,
            string produto,
            string imposto,
            string infAdProd_Opc,
            double pDevol_Opc,
            double vIPIDevol_Opc);


        /// <summary>
        /// cListServ becomes a string. The first five values are followed by five doubles and then
        /// six strings from indISS to indIncentivo.
        /// </summary>
        [DispId(542)]
        string ISSQN310(
            double vBC,
            double vAliq,
            double vISSQN,
            string cMunFG,
            string cListServ,
            double vDeducao_Opc,
            double vOutro_Opc,
            double vDescIncond_Opc,
            double vDescCond_Opc,
            double vISSRet_Opc,
            string indISS,
            string cServico_Opc,
            string cMun_Opc,
            string cPais_Opc,
            string nProcesso_Opc,
            string indIncentivo);

        /// <summary>
        /// totalISS's five doubles come first, then the string dCompet, five more doubles and
        /// cRegTrib_Opc as a string.
        /// </summary>
        [DispId(543)]
        string totalISS310(
            double vServ_Opc,
            double vBC_Opc,
            double vISS_Opc,
            double vPIS_Opc,
            double vCOFINS_Opc,
            string dCompet,
            double vDeducao_Opc,
            double vOutro_Opc,
            double vDescIncond_Opc,
            double vDescCond_Opc,
            double vISSRet_Opc,
            string cRegTrib_Opc);


        /// <summary>
        /// exporta with the first field renamed UFSaidaPais and xLocDespacho_Opc appended.
        /// </summary>
        [DispId(544)]
        string exporta310(
            string UFSaidaPais,
            string xLocEmbarq,
            string xLocDespacho_Opc);


        /// <summary>
        /// comb2G's shape with pMixGN_Opc inserted after cProdANP, which moves every later argument
        /// one place.
        /// </summary>
        [DispId(545)]
        string comb310(
            string cProdANP,
            double pMixGN_Opc,
            string CODIF_Opc,
            double qTemp_Opc,
            string UFCons,
            double qBCProd_Opc,
            double vAliqProd_Opc,
            double vCIDE_Opc);


        /// <summary>
        /// imposto2GNovo's order of one double and eight strings, with the strings renamed Grupo_*;
        /// impostoNT2015003 appends Grupo_ICMSUFDest.
        /// </summary>
        [DispId(546)]
        string imposto310(
                double vTotTrib,
                string Grupo_Icms,
                string Grupo_Ipi,
                string Grupo_Ii,
                string Grupo_Pis,
                string Grupo_Pisst,
                string Grupo_Cofins,
                string Grupo_Cofinsst,
                string Grupo_Issqn);


        /// <summary>
        /// Two strings, CNPJ and CPF; the result fits NFe310's autXML_Opc.
        /// </summary>
        [DispId(556)]
        string autXML(
              string CNPJ,
              string CPF);

        /// <summary>
        /// Takes a file name, not content. out resultado sits between nomeArquivo and
        /// nomeCertificado, and the three _Opc proxy arguments are still passed by position.
        /// </summary>
        [DispId(557)]
        //Valida Protocolo de Autorização de uma NF
        string ValidaProcNFe(string nomeArquivo, out int resultado, string nomeCertificado, out string msgResultado, string proxy_Opc, string usuario_Opc, string senha_Opc);


        /// <summary>
        /// Same signature as XML2Txt.
        /// </summary>
        [DispId(558)]
        string XML2Txt310(string XML, out string erros, out int qtErros, out int resultado, out string msgResultado);

        /// <summary>
        /// ValidaXML's outputs, with the int tipoXML replaced by a schema file name string.
        /// </summary>
        [DispId(559)]
        int ValidaSchemaXML(string XML, string NomeArquivoSchemaXML, out string msgResultado, out int qtdeErros, out string erroXML);


        /// <summary>
        /// Takes the URL text, an int escala and a file name; the int return is the status and
        /// msgResultado its text.
        /// </summary>
        [DispId(560)]
        //Gera QRCode de um URL
        int geraQRCode(string URL, int escala, string nomeArquivo, out string msgResultado);


        /// <summary>
        /// Single string in and out; the result fits produto310's NVE_Opc.
        /// </summary>
        [DispId(561)]
        string NVE(string NVE);


        /// <summary>
        /// Same parameter order as ConsultaStatus2G, with chaveCTe inserted before proxy.
        /// </summary>
        [DispId(562)]
        //Consulta Conhecimento de Transporte
        int ConsultaCT(string siglaWS, string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out string msgResultado,
                            string chaveCTe, string proxy, string usuario, string senha);


        /// <summary>
        /// The outcome is out int resultado rather than cStat. XMLNFe and dhEvento are strings, and
        /// nProtocoloEPEC, dProtocoloEPEC and listaChNFe come back as outputs.
        /// </summary>
        [DispId(563)]
        //Evento de Prestação em Contingência EPEC
        string EnviaEPEC(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int resultado, out string msgResultado,
                       string XMLNFe, string dhEvento,
                       out string nProtocoloEPEC, out string dProtocoloEPEC, out string listaChNFe,
                       string proxy, string usuario, string senha, string licenca);


        //Função que gera PDF a partir de parâmetros
        [DispId(564)]
        int geraPdfDACTE(string XML, string logo, string quadroRecibo, string visualizar, string parametros, out string msgResultado);


        /// <summary>
        /// Same signature as Txt2XML and Txt2XML2G.
        /// </summary>
        [DispId(565)]
        string Txt2XML310(string txt, int geraChaveNFe, string codigoSeguranca, out string txtNumerado, out int resultado, out string erros, out int qtErros, out string msgResultado);


        /// <summary>
        /// Takes one NSU and returns verAplic, dhResp, ultNSU and maxNSU plus NSUXML and schemaXML.
        /// </summary>
        [DispId(566)]
        //Consulta NSUs - Distribuição Documentos
        string consNSU(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
                        string CNPJ, string cUF, string NSU,
                        out string verAplic, out string dhResp, out string ultNSU, out string maxNSU, out string NSUXML, out string schemaXML,
                        string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// Like consNSU, but takes ultNSURecebido and returns an int qtdeDocto instead of NSUXML
        /// and schemaXML.
        /// </summary>
        [DispId(567)]
        //Distribuição de Documentos
        string distNSU(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
                        string CNPJ, string cUF, string ultNSURecebido,
                        out string verAplic, out string dhResp, out string ultNSU, out string maxNSU, out int qtdeDocto,
                        string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// itensPedido has the type of itemPedido's result. tpEvento is a string here, unlike the
        /// int in EnviaManDest, and dataEvento is a string.
        /// </summary>
        [DispId(568)]
        //Envia Pedido de Prorrogação
        string EnviaPedProrrog(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
                            string chaveNFe, string nProt, string itensPedido, string tpEvento, int textoAcentuado, int nroSeq, string dataEvento,
                            out string nroProtocolo, out string dhProtocolo,
                            string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// Both inputs are strings, the quantity included; the result fits EnviaPedProrrog's
        /// itensPedido.
        /// </summary>
        [DispId(569)]
        //Item de Pedido
        string itemPedido(string numItem, string qtdeItem);


        /// <summary>
        /// EnviaPedProrrog's parameters with itensPedido removed, idPedidoCancelado added, and
        /// tpEvento moved before nProt.
        /// </summary>
        [DispId(570)]
        //Envia Cancelamento de Pedido de Prorrogação
        string EnviaCancPedProrrog(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado,
                                    string chaveNFe, string tpEvento, string idPedidoCancelado, string nProt, int textoAcentuado, int nroSeq, string dataEvento,
                                    out string nroProtocolo, out string dhProtocolo,
                                    string proxy, string usuario, string senha, string licenca);


        /// <summary>
        /// Five strings, numeric readings included; the result fits combNT2015002's encerrante_Opc.
        /// </summary>
        [DispId(571)]
        //Encerrante
        string encerrante(string nBico, string nBomba_Opc, string nTanque, string vEncIni, string vEncFin);


        /// <summary>
        /// comb310's eight parameters with encerrante_Opc appended at the end.
        /// </summary>
        [DispId(572)]
        string combNT2015002(string cProdANP,
                            double pMixGN_Opc,
                            string CODIF_Opc,
                            double qTemp_Opc,
                            string UFCons,
                            double qBCProd_Opc,
                            double vAliqProd_Opc,
                            double vCIDE_Opc,
                            string encerrante_Opc);


        /// <summary>
        /// pagamento's five parameters with tpIntegra_Opc appended.
        /// </summary>
        [DispId(573)]
        string pagamentoNT2015002(string tPag,
					            double vPag,
					            string CNPJ_Opc,
					            string tBand_Opc,
					            string cAut_Opc,
					            string tpIntegra_Opc);


        /// <summary>
        /// Takes the certificate name, token data and indSinc as strings. Besides its string
        /// result, it returns cStat, msgResultado, lote and urlNFCe as outputs.
        /// </summary>
        [DispId(574)]
        string AssinarNFCe(string NFe, string nomeCertificado, string idToken, string Token, string versaoQRCode, string URLConsulta, string indSinc,
            out int cStat, out string msgResultado, out string lote, out string urlNFCe);
        

        /// <summary>
        /// produto310 with CEST_Opc inserted after NVE_Opc, moving EXTIPI_Opc and every later
        /// argument one place.
        /// </summary>
        [DispId(575)]
        string produtoNT2015003(string cProd,
			    string cEAN,
			    string xProd,
			    string NCM,
			    string NVE_Opc,
			    string CEST_Opc,
			    string EXTIPI_Opc,
			    int CFOP,
			    string uCom,
			    string qCom,
			    string vUnCom,
			    double vProd,
			    string cEANTrib,
			    string uTrib,
			    string qTrib,
			    string vUnTrib,
			    double vFrete,
			    double vSeg,
			    double vDesc,
			    double vOutro,
			    int indTot,
			    string DI_Opc,
			    string detExport_Opc,
			    string DetEspecifico_Opc,
			    string xPed_Opc,
			    string nItemPed_Opc,
			    string nFCI_Opc);
        
        
        /// <summary>
        /// Eight doubles; the result fits impostoNT2015003's Grupo_ICMSUFDest.
        /// </summary>
        [DispId(576)]
        string ICMSUFDest(
				    double vBCUFDest,
				    double pFCPUFDest,
				    double pICMSUFDest,
				    double pICMSInter,
				    double pICMSInterPart,
				    double vFCPUFDest,
				    double vICMSUFDest,
				    double vICMSUFRemet);


        /// <summary>
        /// totalICMS310's sixteen doubles followed by three _Opc doubles.
        /// </summary>
        [DispId(577)]
        string totalICMSNT2015003(double vBC,
				    double vICMS,
				    double vBCST,
				    double vST,
				    double vProd,
				    double vFrete,
				    double vSeg,
				    double vDesc,
				    double vII,
				    double vIPI,
				    double vPIS,
				    double vCOFINS,
				    double vOutro,
				    double vNF,
				    double vTotTrib,
				    double vICMSDeson,
				    double vICMSUFDest_Opc,
				    double vICMSUFRemet_Opc,
				    double vFCPUFDest_Opc);

        
        /// <summary>
        /// imposto310's order with Grupo_ICMSUFDest appended last, so existing argument positions
        /// are kept.
        /// </summary>
        [DispId(578)]
        string impostoNT2015003(
			    double vTotTrib,
			    string Grupo_Icms,
			    string Grupo_Ipi,
			    string Grupo_Ii,
			    string Grupo_Pis,
			    string Grupo_Pisst,
			    string Grupo_Cofins,
			    string Grupo_Cofinsst,
			    string Grupo_Issqn,
			    string Grupo_ICMSUFDest);
    }
}
