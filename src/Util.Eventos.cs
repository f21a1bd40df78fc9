/*
 * Builds the XML messages for NF-e cancellation, number voiding, correction letters, recipient
 * manifestation, EPEC and extension requests, then signs and sends them and returns a distribution
 * document. The public methods turn their parameters into field groups. The event methods pass
 * these through Evento, which wraps one evento in an envEvento lot for RecepcaoEvento 1.00. Every
 * sending path ends in Registra, which signs the message, calls Envia, reads cStat, xMotivo and
 * nProt from the reply, and joins the sent message with the reply under the proc element.
 * CriaProcCancNFe2G and ConsultaNFEvento send nothing: they query the key through ConsultaNF and
 * extract records from its reply.
 */
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace NFe_Util_2G
{
    public partial class Util
    {
        /// <summary>
        /// Sends a cancNFe whose infCanc Id is ID plus the key, with xServ fixed at CANCELAR, to
        /// NfeCancelamento2. Registra signs the infCanc group and, when a protocol comes back,
        /// returns a procCancNFe with the signed cancNFe and the reply; nProtocoloCanc and
        /// dProtocoloCanc are the reply's nProt and receipt time.
        /// </summary>
        public string CancelaNF2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string chaveNFe, string nProtocolo, string justificativa, out string nProtocoloCanc, out string dProtocoloCanc, string proxy, string usuario,
            string senha, string licenca) =>
            Registra(siglaWS, tipoAmbiente, "NfeCancelamento2", versao, Msg("cancNFe", versao, "<infCanc Id=\"ID" + chaveNFe + "\">" + Campos("tpAmb", tipoAmbiente.ToString(),
                "xServ", "CANCELAR", "chNFe", chaveNFe, "nProt", nProtocolo, "xJust", justificativa) + "</infCanc>"), "infCanc", "procCancNFe", nomeCertificado, proxy, usuario, senha,
                out msgDados, out msgRetWS, out cStat, out msgResultado, out nProtocoloCanc, out dProtocoloCanc);
        /// <summary>
        /// The infInut Id pads serie to 3 digits and both numbers to 9, while the fields carry them
        /// unpadded. For serie 1 and numbers 5 to 12 the Id is ID + cUF + ano + CNPJ + modelo +
        /// 001000000005000000012. PadLeft never shortens, so longer inputs lengthen the Id.
        /// </summary>
        public string InutilizaNroNF2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string cUF, string ano, string CNPJ, string modelo, string serie, string nroNFeInicial, string nroNFeFinal, string justificativa,
            out string nProtocoloInut, out string dProtocoloInut, string proxy, string usuario, string senha, string licenca) =>
            Registra(siglaWS, tipoAmbiente, "NfeInutilizacao2", versao, Msg("inutNFe", versao, "<infInut Id=\"ID" + cUF + ano + CNPJ + modelo + serie.PadLeft(3, '0') +
                nroNFeInicial.PadLeft(9, '0') + nroNFeFinal.PadLeft(9, '0') + "\">" + Campos("tpAmb", tipoAmbiente.ToString(), "xServ", "INUTILIZAR", "cUF", cUF, "ano", ano,
                "CNPJ", CNPJ, "mod", modelo, "serie", serie, "nNFIni", nroNFeInicial, "nNFFin", nroNFeFinal, "xJust", justificativa) + "</infInut>"), "infInut", "procInutNFe",
                nomeCertificado, proxy, usuario, senha, out msgDados, out msgRetWS, out cStat, out msgResultado, out nProtocoloInut, out dProtocoloInut);
        /// <summary>
        /// Correction letter event 110110 whose nSeqEvento is nroCCe, so nroCCe 3 ends the Id in
        /// 03. textoAcentuado 0 strips accents from the correction, and any other value keeps them;
        /// the fixed xCondUso text follows it. With no CNPJ given, Evento takes the author from the
        /// key, so a key shorter than 20 characters throws.
        /// </summary>
        public string EnviaCCe2G(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string chaveNFe, string textoCorrecao, int textoAcentuado, int nroCCe, string dataCorrecao, out string nroProtocolo, out string dhProtocolo,
            string proxy, string usuario, string senha, string licenca) =>
            Evento(siglaWS, tipoAmbiente, null, chaveNFe, "110110", nroCCe, dataCorrecao, Campos("xCorrecao", textoAcentuado == 0 ? SemAcento(textoCorrecao) : textoCorrecao,
                "xCondUso", "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para " +
                "regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do " +
                "imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que " +
                "implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida."), nomeCertificado, proxy, usuario, senha,
                out msgDados, out msgRetWS, out cStat, out msgResultado, out nroProtocolo, out dhProtocolo);
        /// <summary>
        /// Decomposes to NFD, where an accented letter becomes a base letter plus a combining mark,
        /// then drops every NonSpacingMark, so Correção becomes Correcao. Letters with no canonical
        /// decomposition pass through unchanged.
        /// </summary>
        static string SemAcento(string texto) => new string(texto.Normalize(NormalizationForm.FormD).Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray());
        /// <summary>
        /// Builds a procCancNFe for a cancNFe that was already sent, without resending it. It
        /// queries the key through ConsultaNF using the cancNFe's own tpAmb, versao and chNFe, then
        /// appends the retCancNFe found in the reply. resultado is ConsultaNF's result; if the
        /// reply has no retCancNFe, the method returns an empty string.
        /// </summary>
        public string CriaProcCancNFe2G(string siglaWS, ref string cancNFe, out string protocolo, out string retCancNFe, out int resultado, string nomeCertificado,
            out string msgResultado, string proxy, string usuario, string senha)
        {
            var canc = XElement.Parse(cancNFe);
            // int.Parse throws if tpAmb is not a plain integer, and this happens before any query
            // is made.
            resultado = ConsultaNF(siglaWS, int.Parse(V(canc, "tpAmb")), nomeCertificado, (string)canc.Attribute("versao"), V(canc, "chNFe"), proxy, usuario, senha,
                out _, out var ret, out _, out msgResultado);
            // Only a direct retCancNFe child in the NS namespace counts; a null reply leaves
            // resposta null through the ?. operator.
            var resposta = ret?.Element(NS + "retCancNFe");
            protocolo = V(resposta, "nProt");
            retCancNFe = resposta == null ? "" : Texto(resposta);
            // The cancNFe, after passing through SemDeclaracao, goes before the reply, and the
            // wrapper takes the cancNFe's versao attribute.
            return retCancNFe == "" ? "" : Msg("procCancNFe", (string)canc.Attribute("versao"), SemDeclaracao(cancNFe) + retCancNFe);
        }
        /// <summary>
        /// Recipient manifestation always goes to AN, whatever siglaWS says, so cOrgao is 91 and
        /// nSeqEvento is 1. Only tpEvento 210240 carries xJust; other codes send an empty detail.
        /// The code must start an entry of DescEventos, so 210200 gives Confirmacao da Operacao and
        /// an unlisted code makes First throw. A null CNPJAutor falls back to the emitter in the
        /// key.
        /// </summary>
        public string EnviaManDest(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string chaveNFe, string CNPJAutor, string dhEvento, int tpEvento, string xJust, out string nroProtocolo, out string dhProtocolo, string proxy,
            string usuario, string senha, string licenca) =>
            Evento("AN", tipoAmbiente, CNPJAutor, chaveNFe, tpEvento.ToString(), 1, dhEvento, tpEvento == 210240 ? Campos("xJust", xJust) : "", nomeCertificado, proxy, usuario, senha,
                out msgDados, out msgRetWS, out cStat, out msgResultado, out nroProtocolo, out dhProtocolo);
        /// <summary>
        /// Forwards to InutilizaNroNF2G with usuario and senha as empty strings.
        /// </summary>
        public string InutilizaNroNF2G_xBase(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string cUF, string ano, string CNPJ, string modelo, string serie, string nroNFeInicial, string nroNFeFinal, string justificativa,
            out string nProtocoloInut, out string dProtocoloInut, string proxy, string licenca) =>
            InutilizaNroNF2G(siglaWS, tipoAmbiente, nomeCertificado, versao, out msgDados, out msgRetWS, out cStat, out msgResultado, cUF, ano, CNPJ,
                modelo, serie, nroNFeInicial, nroNFeFinal, justificativa, out nProtocoloInut, out dProtocoloInut, proxy, "", "", licenca);
        /// <summary>
        /// Cancellation as event 110111 with nSeqEvento 1, so the Id is ID110111 + key + 01, and
        /// the detail is nProt then xJust. Unless siglaWS is AN, cOrgao is the key's first two
        /// digits.
        /// </summary>
        public string CancelaNFEvento(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string chaveNFe, string nProtocolo, string justificativa, string dhEvento, out string nProtocoloCanc, out string dProtocoloCanc, string proxy,
            string usuario, string senha, string licenca) =>
            Evento(siglaWS, tipoAmbiente, null, chaveNFe, "110111", 1, dhEvento, Campos("nProt", nProtocolo, "xJust", justificativa), nomeCertificado, proxy, usuario, senha,
                out msgDados, out msgRetWS, out cStat, out msgResultado, out nProtocoloCanc, out dProtocoloCanc);
        /// <summary>
        /// Queries the key and splits the reply into the authorization record and the cancellation
        /// and correction event records. cStat is ConsultaNF's result, and the return value is the
        /// raw reply text msgRetWS.
        /// </summary>
        public string ConsultaNFEvento(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string chaveNFe, out string protNFe, out string eventoCanc, out string eventoCCe, string proxy, string usuario, string senha)
        {
            cStat = ConsultaNF(siglaWS, tipoAmbiente, nomeCertificado, versao, chaveNFe, proxy, usuario, senha, out msgDados, out var ret, out msgRetWS, out msgResultado);
            // Concatenates, in document order, the Texto of each direct child named nome whose
            // tpEvento equals the filter, or of every such child when the filter is empty. A null
            // reply yields an empty string, and two correction letters for one key come back as
            // one joined string.
            string Registro(string nome, string tpEvento) => string.Concat(ret?.Elements(NS + nome).Where(e => tpEvento == "" || V(e, "tpEvento") == tpEvento).Select(Texto) ?? new string[0]);
            protNFe = Registro("protNFe", "");
            eventoCanc = Registro("procEventoNFe", "110111");
            eventoCCe = Registro("procEventoNFe", "110110");
            return msgRetWS;
        }
        /// <summary>
        /// Sends EPEC event 110140 to AN, with cOrgao 91 and nSeqEvento 1, and fills its detail
        /// from the given NF-e XML. listaChNFe returns the key that ChaveDe derives from that XML,
        /// which is also the key in the event Id.
        /// </summary>
        public string EnviaEPEC(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int resultado,
            out string msgResultado, string XMLNFe, string dhEvento, out string nProtocoloEPEC, out string dProtocoloEPEC, out string listaChNFe, string proxy, string usuario,
            string senha, string licenca)
        {
            var nfe = XElement.Parse(XMLNFe);
            // First throws InvalidOperationException if the NF-e has no ide or no dest element, so
            // an NF-e without a dest cannot go through this method.
            XElement ide = nfe.Descendants(NS + "ide").First(), dest = nfe.Descendants(NS + "dest").First();
            listaChNFe = ChaveDe(XMLNFe);
            // cOrgaoAutor comes from ide cUF, verAplic from ide verProc, and tpAutor is fixed at
            // 1. The dest group holds the recipient's UF, CNPJ, CPF and IE plus vNF, vICMS and
            // vST, all read through V on the NF-e root.
            return Evento("AN", tipoAmbiente, null, listaChNFe, "110140", 1, dhEvento, Campos("cOrgaoAutor", V(ide, "cUF"), "tpAutor", "1", "verAplic", V(ide, "verProc"),
                "dhEmi", V(ide, "dhEmi"), "tpNF", V(ide, "tpNF"), "IE", V(nfe.Descendants(NS + "emit").First(), "IE")) + Grupo("dest", "UF", V(dest, "UF"), "CNPJ", V(dest, "CNPJ"),
                "CPF", V(dest, "CPF"), "IE", V(dest, "IE"), "vNF", V(nfe, "vNF"), "vICMS", V(nfe, "vICMS"), "vST", V(nfe, "vST")), nomeCertificado, proxy, usuario, senha,
                out msgDados, out msgRetWS, out resultado, out msgResultado, out nProtocoloEPEC, out dProtocoloEPEC);
        }
        /// <summary>
        /// tpEvento and nroSeq come from the caller, and the detail is nProt followed by
        /// itensPedido exactly as given, which may be several joined itemPedido strings. tpEvento
        /// must start an entry of DescEventos, or First throws.
        /// </summary>
        public string EnviaPedProrrog(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string chaveNFe, string nProt, string itensPedido, string tpEvento, int textoAcentuado, int nroSeq, string dataEvento, out string nroProtocolo,
            out string dhProtocolo, string proxy, string usuario, string senha, string licenca) =>
            Evento(siglaWS, tipoAmbiente, null, chaveNFe, tpEvento, nroSeq, dataEvento, Campos("nProt", nProt) + itensPedido, nomeCertificado,
                proxy, usuario, senha, out msgDados, out msgRetWS, out cStat, out msgResultado, out nroProtocolo, out dhProtocolo);
        /// <summary>
        /// numItem goes into the attribute as given, without escaping; itemPedido("1", "10") yields
        /// an itemPedido element with numItem 1 around the Campos output for qtdeItem 10.
        /// </summary>
        public string itemPedido(string numItem, string qtdeItem) => "<itemPedido numItem=\"" + numItem + "\">" + Campos("qtdeItem", qtdeItem) + "</itemPedido>";
        /// <summary>
        /// The detail is idPedidoCancelado then nProt, with tpEvento and nroSeq taken from the
        /// caller.
        /// </summary>
        public string EnviaCancPedProrrog(string siglaWS, int tipoAmbiente, string nomeCertificado, string versao, out string msgDados, out string msgRetWS, out int cStat,
            out string msgResultado, string chaveNFe, string tpEvento, string idPedidoCancelado, string nProt, int textoAcentuado, int nroSeq, string dataEvento,
            out string nroProtocolo, out string dhProtocolo, string proxy, string usuario, string senha, string licenca) =>
            Evento(siglaWS, tipoAmbiente, null, chaveNFe, tpEvento, nroSeq, dataEvento, Campos("idPedidoCancelado", idPedidoCancelado, "nProt", nProt),
                nomeCertificado, proxy, usuario, senha, out msgDados, out msgRetWS, out cStat, out msgResultado, out nroProtocolo, out dhProtocolo);
        /// <summary>
        /// Each entry is a six-digit tpEvento followed by its descEvento. Evento takes the first
        /// entry that starts with the code and drops six characters, so 111501 gives Pedido de
        /// Prorrogacao. Matching is by prefix: a shorter code picks the first entry it prefixes,
        /// and a code that starts no entry makes First throw InvalidOperationException. nSeqEvento
        /// in the Id uses format 00, so 1 gives 01 and 100 gives 100.
        /// </summary>
        static readonly string[] DescEventos = { "110110Carta de Correcao", "110111Cancelamento", "110140EPEC", "111500Pedido de Prorrogacao", "111501Pedido de Prorrogacao",
            "111502Cancelamento de Pedido de Prorrogacao", "111503Cancelamento de Pedido de Prorrogacao", "210200Confirmacao da Operacao", "210210Ciencia da Operacao",
            "210220Desconhecimento da Operacao", "210240Operacao nao Realizada" };
        // um evento (envEvento 1.00): Id "ID" + tpEvento + chave + nSeqEvento; autor: o CNPJ dado ou o emitente da chave; órgão 91 no ambiente nacional
        string Evento(string sigla, int tipoAmbiente, string CNPJ, string chaveNFe, string tpEvento, int nSeq, string dhEvento, string detalhe, string nomeCertificado,
            string proxy, string usuario, string senha, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado, out string nProt, out string dhProt) =>
            Registra(sigla, tipoAmbiente, "RecepcaoEvento", "1.00", Msg("envEvento", "1.00", "<idLote>" + IdLote() + "</idLote>" + Msg("evento", "1.00", "<infEvento Id=\"ID" +
                tpEvento + chaveNFe + nSeq.ToString("00") + "\">" + Campos("cOrgao", sigla == "AN" ? "91" : chaveNFe.Substring(0, 2), "tpAmb", tipoAmbiente.ToString(),
                "CNPJ", CNPJ ?? chaveNFe.Substring(6, 14), "chNFe", chaveNFe, "dhEvento", dhEvento, "tpEvento", tpEvento, "nSeqEvento", nSeq.ToString(), "verEvento", "1.00") +
                "<detEvento versao=\"1.00\">" + Campos("descEvento", DescEventos.First(d => d.StartsWith(tpEvento)).Substring(6)) + detalhe + "</detEvento></infEvento>")),
                "infEvento", "procEventoNFe", nomeCertificado, proxy, usuario, senha, out msgDados, out msgRetWS, out cStat, out msgResultado, out nProt, out dhProt);
        // assina o grupo refUri da mensagem, envia, e devolve o arquivo de distribuição (mensagem ou evento + resposta) quando há protocolo
        string Registra(string sigla, int tipoAmbiente, string servico, string versao, string mensagem, string refUri, string proc, string nomeCertificado, string proxy,
            string usuario, string senha, out string msgDados, out string msgRetWS, out int cStat, out string msgResultado, out string nProt, out string dhProt)
        {
            // The outputs start empty, so every early return below leaves no stale protocol or
            // reply text.
            msgRetWS = nProt = dhProt = "";
            // msgDados holds the signed message; Envia sends it, and the returned file is built
            // from it.
            msgDados = Assinar(mensagem, refUri, nomeCertificado, out cStat, out msgResultado);
            // A nonzero Assinar result stops here with Assinar's cStat and msgResultado, before
            // anything is sent.
            if (cStat != 0) return "";
            // Envia replaces cStat and msgResultado; ret is the parsed reply and may be null.
            cStat = Envia(sigla, tipoAmbiente, servico, versao, msgDados, nomeCertificado, proxy, usuario, senha, out var ret, out msgRetWS, out msgResultado);
            // An event reply wraps its result in retEvento, so the first such child is used; a
            // reply without that child is read as the record itself.
            var registro = ret?.Element(NS + "retEvento") ?? ret;
            // With no reply, the method returns empty and leaves Envia's cStat and msgResultado as
            // they are.
            if (registro == null) return "";
            // The record's own cStat overrides Envia's code; int.Parse throws if it is not a plain
            // integer.
            cStat = int.Parse(V(registro, "cStat"));
            // For cStat 101 and an xMotivo X, msgResultado becomes 101 - X.
            msgResultado = cStat + " - " + V(registro, "xMotivo");
            nProt = V(registro, "nProt");
            // dhRecbto and dhRegEvento are concatenated, so whichever one the record carries fills
            // dhProt.
            dhProt = V(registro, "dhRecbto") + V(registro, "dhRegEvento");
            // The message is parsed again to take the signed evento out of its envEvento lot; a
            // message with no direct evento child, such as cancNFe or inutNFe, is used whole.
            var enviado = XElement.Parse(msgDados);
            // Without nProt the return is empty, even though cStat and msgResultado still carry
            // the record's answer.
            return nProt == "" ? "" : Msg(proc, versao, Texto(enviado.Element(NS + "evento") ?? enviado) + Texto(registro));
        }
    }
}
