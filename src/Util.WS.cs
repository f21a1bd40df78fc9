/*
 * Talks to the NF-e web services. Each public method builds a request message, and Envia wraps it
 * in a SOAP 1.2 envelope, posts it with the client certificate to the address found in the
 * application settings, and returns the response's cStat. Receipt-based flows send a lote through
 * EnviaLote and later fetch its result by receipt number through BuscaLote. ProcNFe then picks the
 * protNFe for the NF-e's key and builds the nfeProc. Local certificate, transport and
 * configuration problems use 5004 to 5006, and a protocol mismatch uses 5008.
 */
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace NFe_Util_2G
{
    public partial class Util
    {
        /// <summary>
        /// The cUF comes from the UF abbreviation via CodigoUF; an unknown abbreviation yields 91.
        /// </summary>
        public int ConsultaStatus2G(string siglaWS, string siglaUF, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS,
            out string msgResultado, string proxy, string usuario, string senha)
        {
            msgDados = Msg("consStatServ", versao, "<tpAmb>" + tipoAmbiente + "</tpAmb><cUF>" + CodigoUF(siglaUF) + "</cUF><xServ>STATUS</xServ>");
            return Envia(siglaWS, tipoAmbiente, "NfeStatusServico2", versao, msgDados, nomeCertificado, proxy, usuario, senha, out _, out msgRetWS, out msgResultado);
        }
        public int EnviaLote2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, ref string msgDados, out string msgRetWS, out string msgResultado,
            out string nRec, out string dhRecbto, out string tMed, string proxy, string usuario, string senha, string licenca) =>
            EnviaLote("NfeRecepcao2", siglaWS, tipoAmbiente, nomeCertificado, versao, msgDados, false, out msgRetWS, out msgResultado, out nRec,
                out dhRecbto, out tMed, proxy, usuario, senha);
        /// <summary>
        /// nRec, dhRecbto and tMed are read from the parsed response. zip switches the body to the
        /// compressed nfeDadosMsgZip form.
        /// </summary>
        int EnviaLote(string servico, string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, string msgDados, bool zip, out string msgRetWS,
            out string msgResultado, out string nRec, out string dhRecbto, out string tMed, string proxy, string usuario, string senha)
        {
            var cStat = Envia(siglaWS, tipoAmbiente, servico, versao, msgDados, nomeCertificado, proxy, usuario, senha, out var ret, out msgRetWS, out msgResultado, zip);
            nRec = V(ret, "nRec");
            dhRecbto = V(ret, "dhRecbto");
            tMed = V(ret, "tMed");
            return cStat;
        }
        public string BuscaLote2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out int cStat, out string msgResultado,
            string nroRecibo, out string cMsg, out string xMsg, string proxy, string usuario, string senha) =>
            BuscaLote("NfeRetRecepcao2", siglaWS, tipoAmbiente, nomeCertificado, versao, out msgDados, out cStat, out msgResultado, nroRecibo, out cMsg, out xMsg, proxy, usuario, senha);
        /// <summary>
        /// Returns the raw response text, which BuscaNFe2G hands to ProcNFe to find the protocol.
        /// </summary>
        string BuscaLote(string servico, string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out int cStat,
            out string msgResultado, string nroRecibo, out string cMsg, out string xMsg, string proxy, string usuario, string senha)
        {
            msgDados = Msg("consReciNFe", versao, "<tpAmb>" + tipoAmbiente + "</tpAmb><nRec>" + nroRecibo + "</nRec>");
            cStat = Envia(siglaWS, tipoAmbiente, servico, versao, msgDados, nomeCertificado, proxy, usuario, senha, out var ret, out var msgRetWS, out msgResultado);
            cMsg = V(ret, "cMsg");
            xMsg = V(ret, "xMsg");
            return msgRetWS;
        }
        public int ConsultaNF2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out string msgResultado,
            string chaveNFe, string proxy, string usuario, string senha) =>
            ConsultaNF(siglaWS, tipoAmbiente, nomeCertificado, versao, chaveNFe, proxy, usuario, senha, out msgDados, out _, out msgRetWS, out msgResultado);
        int ConsultaNF(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, string chaveNFe, string proxy, string usuario, string senha,
            out string msgDados, out XElement ret, out string msgRetWS, out string msgResultado)
        {
            msgDados = Msg("consSitNFe", versao, "<tpAmb>" + tipoAmbiente + "</tpAmb><xServ>CONSULTAR</xServ><chNFe>" + chaveNFe + "</chNFe>");
            return Envia(siglaWS, tipoAmbiente, "NfeConsulta2", versao, msgDados, nomeCertificado, proxy, usuario, senha, out ret, out msgRetWS, out msgResultado);
        }
        /// <summary>
        /// Signs infNFe first and returns empty on failure, leaving NFe unchanged. Otherwise NFe is
        /// replaced by the signed text and sent as a one-NF-e lote, to NfeRecepcao2 for version
        /// 2.00 and NfeAutorizacao for others. The environment comes from the signed XML's tpAmb,
        /// and the return value is the receipt number.
        /// </summary>
        public string EnviaNFe2G(string siglaWS, ref string NFe, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, out string nroRecibo, out string dhRecbto, out string tMed, string proxy, string usuario, string senha, string licenca)
        {
            msgDados = msgRetWS = nroRecibo = dhRecbto = tMed = "";
            var assinada = Assinar(NFe, "infNFe", nomeCertificado, out cStat, out msgResultado);
            if (cStat != 0) return "";
            NFe = assinada;
            msgDados = Lote(versao, IdLote(), NFe, null);
            cStat = EnviaLote(versao == "2.00" ? "NfeRecepcao2" : "NfeAutorizacao", siglaWS, Ambiente(NFe), nomeCertificado, versao, msgDados, false, out msgRetWS,
                out msgResultado, out nroRecibo, out dhRecbto, out tMed, proxy, usuario, senha);
            return nroRecibo;
        }
        public string BuscaNFe2G(string siglaWS, int tipoAmbiente, ref string NFeAssinada, string nroRecibo, string nomeCertificado, string versao, out string msgDados,
            out string msgRetWS, out int cStat, out string msgResultado, out string nroProtocolo, out string dhProtocolo, out string cMsg, out string xMsg, string proxy,
            string usuario, string senha, string licenca)
        {
            msgRetWS = BuscaLote(versao == "2.00" ? "NfeRetRecepcao2" : "NfeRetAutorizacao", siglaWS, tipoAmbiente, nomeCertificado, versao, out msgDados, out cStat,
                out msgResultado, nroRecibo, out cMsg, out xMsg, proxy, usuario, senha);
            return ProcNFe(NFeAssinada, msgRetWS, ref cStat, ref msgResultado, out nroProtocolo, out dhProtocolo);
        }
        // o nfeProc da NF-e quando a resposta traz o seu protNFe com número de protocolo; cStat passa a ser o do protNFe
        string ProcNFe(string NFeAssinada, string msgRetWS, ref int cStat, ref string msgResultado, out string nroProtocolo, out string dhProtocolo)
        {
            var chave = ChaveDe(NFeAssinada);
            // An empty response gives no protocol. The match compares chNFe with the key taken
            // from the infNFe Id.
            var prot = msgRetWS == "" ? null : XElement.Parse(msgRetWS).Descendants(NS + "protNFe").FirstOrDefault(p => V(p, "chNFe") == chave);
            nroProtocolo = V(prot, "nProt");
            dhProtocolo = V(prot, "dhRecbto");
            // Without a matching protNFe, cStat and msgResultado keep the values from the lote
            // query.
            if (prot == null) return "";
            cStat = int.Parse(V(prot, "cStat"));
            msgResultado = cStat + " - " + V(prot, "xMotivo");
            // A protNFe without nProt still updates cStat but yields no nfeProc.
            return nroProtocolo == "" ? "" : Proc((string)prot.Attribute("versao"), NFeAssinada, Texto(prot));
        }
        /// <summary>
        /// siglaWS is derived from the key's first two digits; for example, a key starting with 35
        /// gives SP through SiglaUF.
        /// </summary>
        public string CriaProcNFe(ref string NFeAssinada, out string protocolo, out int resultado, string nomeCertificado, out string msgResultado, string proxy, string usuario,
            string senha) =>
            CriaProcNFe2G(SiglaUF(ChaveDe(NFeAssinada).Substring(0, 2)), ref NFeAssinada, out protocolo, out _, out resultado, nomeCertificado, out msgResultado, proxy, usuario, senha);
        public string CriaProcNFe2G(string siglaWS, ref string NFeAssinada, out string protocolo, out string retCancNFe, out int resultado, string nomeCertificado,
            out string msgResultado, string proxy, string usuario, string senha)
        {
            var versao = (string)XElement.Parse(NFeAssinada).Descendants(NS + "infNFe").First().Attribute("versao");
            resultado = ConsultaNF(siglaWS, Ambiente(NFeAssinada), nomeCertificado, versao, ChaveDe(NFeAssinada), proxy, usuario, senha, out _, out var ret, out var msgRetWS, out msgResultado);
            // Collects every child of the consultation answer that is a retCancNFe or has tpEvento
            // 110111. With no answer, the result is empty.
            retCancNFe = string.Concat(ret?.Elements().Where(e => e.Name.LocalName == "retCancNFe" || V(e, "tpEvento") == "110111").Select(Texto) ?? new string[0]);
            return ProcNFe(NFeAssinada, msgRetWS, ref resultado, ref msgResultado, out protocolo, out _);
        }
        /// <summary>
        /// Sends a single signed NF-e with indSinc 1 to NfeAutorizacao and reads the protocol
        /// straight from that response, with no receipt lookup. NFAssinada holds the signed text
        /// even when sending fails.
        /// </summary>
        public string EnviaNFSincrono(string siglaWS, string NFe, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, out string nroProtocolo, out string dhProtocolo, out string NFAssinada, string proxy, string usuario, string senha, string licenca)
        {
            msgDados = msgRetWS = nroProtocolo = dhProtocolo = "";
            NFAssinada = Assinar(NFe, "infNFe", nomeCertificado, out cStat, out msgResultado);
            if (cStat != 0) return "";
            msgDados = Lote(versao, IdLote(), NFAssinada, "1");
            cStat = Envia(siglaWS, Ambiente(NFAssinada), "NfeAutorizacao", versao, msgDados, nomeCertificado, proxy, usuario, senha, out _, out msgRetWS, out msgResultado);
            return ProcNFe(NFAssinada, msgRetWS, ref cStat, ref msgResultado, out nroProtocolo, out dhProtocolo);
        }
        public int EnviaLoteV3(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, string msgDados, int GZip, out string msgRetWS, out string msgResultado,
            out string nRec, out string dhRecbto, out string tMed, string proxy, string usuario, string senha, string licenca) =>
            EnviaLote("NfeAutorizacao", siglaWS, tipoAmbiente, nomeCertificado, versao, msgDados, GZip == 1, out msgRetWS, out msgResultado,
                out nRec, out dhRecbto, out tMed, proxy, usuario, senha);
        public string BuscaLoteV3(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out int cStat, out string msgResultado,
            string nroRecibo, out string cMsg, out string xMsg, string proxy, string usuario, string senha) =>
            BuscaLote("NfeRetAutorizacao", siglaWS, tipoAmbiente, nomeCertificado, versao, out msgDados, out cStat, out msgResultado, nroRecibo, out cMsg, out xMsg, proxy, usuario, senha);
        /// <summary>
        /// Loads a saved nfeProc and asks the service about its key, using the cUF, tpAmb and
        /// version from the file's protNFe. A failure to read the file gives 5003.
        /// </summary>
        public string ValidaProcNFe(string nomeArquivo, out int resultado, string nomeCertificado, out string msgResultado, string proxy_Opc, string usuario_Opc, string senha_Opc)
        {
            XElement protArquivo;
            try { protArquivo = XElement.Load(nomeArquivo).Descendants(NS + "protNFe").First(); }
            catch (Exception e) { resultado = Retorno(5003, "nfeProc não lido: " + e.Message, out msgResultado); return ""; }
            var chave = V(protArquivo, "chNFe");
            resultado = ConsultaNF(SiglaUF(chave.Substring(0, 2)), int.Parse(V(protArquivo, "tpAmb")), nomeCertificado, (string)protArquivo.Attribute("versao"), chave,
                proxy_Opc, usuario_Opc, senha_Opc, out _, out var ret, out var msgRetWS, out msgResultado);
            var protServico = ret?.Descendants(NS + "protNFe").FirstOrDefault();
            // Envia's local failures use 5004 to 5006, so this comparison runs only on a service
            // answer. The message keeps the service text after the 5008 prefix.
            if (resultado < 5000 && (V(protServico, "nProt") != V(protArquivo, "nProt") || V(protServico, "digVal") != V(protArquivo, "digVal")))
                resultado = Retorno(5008, "Protocolo do arquivo não confere com o da SEFAZ: " + msgResultado, out msgResultado);
            return msgRetWS;
        }
        /// <summary>
        /// Each entry is a two-letter abbreviation followed by its two-digit code, four characters
        /// per entry.
        /// </summary>
        const string UFs = "RO11AC12AM13RR14PA15AP16TO17MA21PI22CE23RN24PB25PE26AL27SE28BA29MG31ES32RJ33SP35PR41SC42RS43MS50MT51GO52DF53AN91";
        /// <summary>
        /// (..)* lets the match start at any even offset, so the abbreviation is found and the two
        /// digits after it are returned. Example: SP gives 35. No match returns 91.
        /// </summary>
        static string CodigoUF(string sigla) => Regex.Match(UFs, "^(..)*" + sigla + "(?<c>..)").Groups["c"].Value is var c && c != "" ? c : "91";
        /// <summary>
        /// (....)* keeps the match aligned to four-character entries and returns the two letters
        /// before the code. Example: 35 gives SP. An unknown code gives an empty string.
        /// </summary>
        static string SiglaUF(string cUF) => Regex.Match(UFs, "^(....)*(?<s>..)" + cUF).Groups["s"].Value;
        /// <summary>
        /// Drops the three-character prefix of the first infNFe Id.
        /// </summary>
        static string ChaveDe(string NFe) => ((string)XElement.Parse(NFe).Descendants(NS + "infNFe").First().Attribute("Id")).Substring(3);
        static int Ambiente(string xml) => int.Parse(V(XElement.Parse(xml), "tpAmb"));
        /// <summary>
        /// Gives 13 digits down to tenths of a second, so two lotes built within the same tenth get
        /// the same id.
        /// </summary>
        static string IdLote() => DateTime.Now.ToString("yyMMddHHmmssf");
        // envelope SOAP 1.2 ao endereço configurado + serviço, com o certificado; devolve o cStat da resposta, ou 5004-5006
        int Envia(string sigla, int tipoAmbiente, string servico, string versao, string dados, string nomeCertificado, string proxy, string usuario, string senha,
            out XElement ret, out string msgRetWS, out string msgResultado, bool zip = false)
        {
            ret = null;
            msgRetWS = "";
            var config = ConfigurationManager.OpenExeConfiguration(Dll).AppSettings.Settings;
            // Lookup order is sigla.tipoAmbiente, then sigla, then url. Example: sigla SP with
            // ambiente 2 tries the key SP.2 first.
            var endereco = (config[sigla + "." + tipoAmbiente] ?? config[sigla] ?? config["url"])?.Value;
            if (endereco == null) return Retorno(5006, "Endereço do serviço não configurado: " + sigla, out msgResultado);
            var cert = Certificado(nomeCertificado);
            if (cert == null) return Retorno(5004, "Certificado não encontrado: " + nomeCertificado, out msgResultado);
            var wsdl = "http://www.portalfiscal.inf.br/nfe/wsdl/" + servico;
            // The leftmost match wins, so the header cUF is the two characters after <cUF> when
            // the message has one. Otherwise ..$ takes the last two characters, which are
            // CodigoUF(sigla).
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"" +
                wsdl + "\"><cUF>" + Regex.Match(dados + CodigoUF(sigla), "(?<=<cUF>)..|..$").Value + "</cUF><versaoDados>" + versao + "</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body>" +
                (zip ? "<nfeDadosMsgZip xmlns=\"" + wsdl + "\">" + Convert.ToBase64String(Zip(dados)) + "</nfeDadosMsgZip>" :
                "<nfeDadosMsg xmlns=\"" + wsdl + "\">" + SemDeclaracao(dados) + "</nfeDadosMsg>") + "</soap12:Body></soap12:Envelope>";
            try
            {
                var pedido = (HttpWebRequest)WebRequest.Create(endereco.TrimEnd('/') + "/" + servico);
                pedido.Method = "POST";
                pedido.ContentType = "application/soap+xml; charset=utf-8";
                pedido.ClientCertificates.Add(cert);
                // An empty proxy sets Proxy to null, so the request goes out without a proxy.
                pedido.Proxy = string.IsNullOrEmpty(proxy) ? null : new WebProxy(proxy) { Credentials = new NetworkCredential(usuario, senha) };
                var bytes = Encoding.UTF8.GetBytes(envelope);
                using (var envio = pedido.GetRequestStream()) envio.Write(bytes, 0, bytes.Length);
                // The element kept is two levels below Body: the first child of the result
                // wrapper, which is the service's return message.
                using (var resposta = new StreamReader(pedido.GetResponse().GetResponseStream()))
                    ret = XElement.Parse(resposta.ReadToEnd()).Descendants().First(e => e.Name.LocalName == "Body").Elements().First().Elements().First();
            }
            catch (Exception e) { return Retorno(5005, "Sem resposta do serviço " + servico + ": " + e.Message, out msgResultado); }
            msgRetWS = Texto(ret);
            // The code handed to Retorno is the response's own cStat, not a local code.
            return Retorno(int.Parse(V(ret, "cStat")), V(ret, "cStat") + " - " + V(ret, "xMotivo"), out msgResultado);
        }
        /// <summary>
        /// The GZip stream is disposed before ToArray so that its final block is flushed into
        /// memoria.
        /// </summary>
        static byte[] Zip(string texto)
        {
            var memoria = new MemoryStream();
            using (var zip = new GZipStream(memoria, CompressionMode.Compress)) new MemoryStream(Encoding.UTF8.GetBytes(texto)).CopyTo(zip);
            return memoria.ToArray();
        }
    }
}
