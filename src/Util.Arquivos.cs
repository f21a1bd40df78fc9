/*
 * Builds and reshapes NF-e data without network access: 44-digit access keys with a modulo-11
 * check digit, contingency barcodes, Code 128C glyph strings, DPEC and lote messages, and nfeProc
 * documents that pair each NF-e with its protNFe. Public methods report through a code and message
 * handed to Retorno or Executa, passing 0 on success. Input checks use 5001, unreadable XML 5002
 * and file errors 5003. Chave, Numerico and Modulo11 are shared by the key and barcode builders.
 * Lote and Proc are also used by the signing and web service methods of this class.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace NFe_Util_2G
{
    public partial class Util
    {
        /// <summary>
        /// Fields are padded to 2+2+2+14+2+3+9+9 = 43 digits, and the check digit makes 44. An
        /// empty codigoSeguranca is replaced by a random value below 999999999, so it fits its 9
        /// digits.
        /// </summary>
        public int CriaChaveNFe(string cUF, string Ano, string Mes, string CNPJ, string modelo, string serie, string numero, string codigoSeguranca, out string msgResultado,
            out string cNF, out string cDV, out string chaveNFe) =>
            Chave(out msgResultado, out cNF, out cDV, out chaveNFe, ("cUF", cUF, 2), ("Ano", Ano, 2), ("Mes", Mes, 2), ("CNPJ", CNPJ, 14), ("modelo", modelo, 2),
                ("serie", serie, 3), ("numero", numero, 9), ("codigoSeguranca", codigoSeguranca == "" ? Aleatorio.Next(999999999).ToString() : codigoSeguranca, 9));
        /// <summary>
        /// Same layout with tpEmis taking one digit, so the security code shrinks to 8 digits and
        /// the total is still 43 plus the check digit. Random values here stay below 99999999.
        /// </summary>
        public int CriaChaveNFe2G(string cUF, string Ano, string Mes, string CNPJ, string modelo, string serie, string numero, string tpEmis, string codigoSeguranca,
            out string msgResultado, out string cNF, out string cDV, out string chaveNFe) =>
            Chave(out msgResultado, out cNF, out cDV, out chaveNFe, ("cUF", cUF, 2), ("Ano", Ano, 2), ("Mes", Mes, 2), ("CNPJ", CNPJ, 14), ("modelo", modelo, 2),
                ("serie", serie, 3), ("numero", numero, 9), ("tpEmis", tpEmis, 1), ("codigoSeguranca", codigoSeguranca == "" ? Aleatorio.Next(99999999).ToString() : codigoSeguranca, 8));
        /// <summary>
        /// One generator shared by both key builders for the random security code.
        /// </summary>
        static readonly Random Aleatorio = new Random();
        /// <summary>
        /// Concatenates the fields in argument order, each zero-padded to its width. It stops at
        /// the first field that is empty, non-numeric or wider than allowed, leaving every out
        /// string empty. cNF is the last field's padded text, so callers must pass the security
        /// code last.
        /// </summary>
        int Chave(out string msgResultado, out string cNF, out string cDV, out string chaveNFe, params (string nome, string valor, int tamanho)[] campos)
        {
            cNF = cDV = chaveNFe = "";
            var chave = "";
            foreach (var c in campos)
            {
                if (!Numerico(c.valor, c.tamanho)) return Retorno(5001, "Campo " + c.nome + " não numérico ou longo demais: " + c.valor, out msgResultado);
                // Example: numero "123" with width 9 becomes "000000123".
                chave += c.valor.PadLeft(c.tamanho, '0');
            }
            cNF = chave.Substring(chave.Length - campos.Last().tamanho);
            cDV = Modulo11(chave);
            chaveNFe = chave + cDV;
            return Retorno(0, "Chave criada", out msgResultado);
        }
        /// <summary>
        /// An empty string fails, so a missing field is rejected rather than padded to zeros.
        /// Leading zeros count towards the width.
        /// </summary>
        static bool Numerico(string valor, int tamanho) => valor != "" && valor.Length <= tamanho && valor.All(char.IsDigit);
        /// <summary>
        /// Weights 2 to 9 run from the rightmost digit and restart at 2. A remainder of 0 or 1
        /// gives digit 0, and any other remainder gives 11 minus it. Example: "12" gives 2×2 + 1×3
        /// = 7, remainder 7, digit 4.
        /// </summary>
        static string Modulo11(string numero)
        {
            int soma = 0, peso = 2;
            for (int i = numero.Length - 1; i >= 0; i--, peso = peso == 9 ? 2 : peso + 1) soma += (numero[i] - '0') * peso;
            return (soma % 11 < 2 ? 0 : 11 - soma % 11).ToString();
        }
        /// <summary>
        /// Reads every infNFe in the lote, or the root itself if it is one. The first one supplies
        /// the issuer data for ideDec, and each one adds a resNFe summary. A parse error, or a lote
        /// with no infNFe (which makes nfes[0] throw), ends in 5002 with the exception text also in
        /// _erroXML.
        /// </summary>
        public string criaDPEC(string _NFeLote, out int _resultado, out string _msgResultado, out string _erroXML)
        {
            _erroXML = "";
            try
            {
                var nfes = XElement.Parse(_NFeLote).DescendantsAndSelf(NS + "infNFe").ToList();
                var emit = nfes[0].Element(NS + "emit");
                var ide = nfes[0].Element(NS + "ide");
                var dpec = Grupo("ideDec", "cUF", V(ide, "cUF"), "tpAmb", V(ide, "tpAmb"), "verProc", V(ide, "verProc"), "CNPJ", V(emit, "CNPJ"), "IE", V(emit, "IE"));
                foreach (var n in nfes)
                {
                    var dest = n.Element(NS + "dest");
                    // The Id is NFe followed by the key, as MontaProcNFe also assumes, so
                    // Substring(3) leaves only the key.
                    dpec += Grupo("resNFe", "chNFe", n.Attribute("Id").Value.Substring(3), "CNPJ", V(dest, "CNPJ"), "CPF", V(dest, "CPF"), "UF", V(dest, "UF"),
                        "vNF", V(n, "vNF"), "vICMS", V(n, "vICMS"), "vST", V(n, "vST"));
                }
                _resultado = Retorno(0, "DPEC criada com " + nfes.Count + " NF-e", out _msgResultado);
                // The infDPEC Id is DPEC followed by the issuer CNPJ taken from the first NF-e.
                return Msg("envDPEC", "1.01", "<infDPEC Id=\"DPEC" + V(emit, "CNPJ") + "\">" + dpec + "</infDPEC>");
            }
            catch (Exception e)
            {
                _erroXML = e.Message;
                _resultado = Retorno(5002, "XML do lote ilegível: " + e.Message, out _msgResultado);
                return "";
            }
        }
        /// <summary>
        /// Concatenates cUF, tipoEmissao, the 14-digit CNPJ, the total in cents as 14 digits, both
        /// ICMS flags and the day of the month, then appends the modulo-11 digit. Integer arguments
        /// are appended unpadded, so the layout holds only while they are single digits.
        /// </summary>
        public int CriaCodigoBarrasContingencia(string cUF, int tipoEmissao, string CNPJ, double valorTotalNFe, int destaqueICMSproprio, int destaqueICMSST, DateTime dataEmissaoNFe,
            out string codigoBarras, out string msgResultado)
        {
            codigoBarras = "";
            if (!Numerico(cUF, 2) || !Numerico(CNPJ, 14)) return Retorno(5001, "cUF ou CNPJ não numérico ou longo demais", out msgResultado);
            // Example: valorTotalNFe 123.45 becomes 12345 cents, written 00000000012345.
            // Math.Round uses banker's rounding, so a half cent rounds to the even value.
            var codigo = cUF.PadLeft(2, '0') + tipoEmissao + CNPJ.PadLeft(14, '0') + Math.Round(valorTotalNFe * 100).ToString("00000000000000") +
                destaqueICMSproprio + destaqueICMSST + dataEmissaoNFe.ToString("dd");
            codigoBarras = codigo + Modulo11(codigo);
            return Retorno(0, "Código de barras criado", out msgResultado);
        }
        /// <summary>
        /// Turns an even-length digit string into the characters a Code 128 font draws for set C.
        /// The output is the start symbol 105, one symbol per digit pair, the checksum, and the
        /// stop symbol 106. Odd, empty or non-numeric input gives 5001, since set C encodes digits
        /// two at a time.
        /// </summary>
        public int GeraStringCode128C(String codigo, out String code128c, out String msgErro)
        {
            code128c = "";
            if (codigo.Length % 2 == 1 || !Numerico(codigo, codigo.Length)) return Retorno(5001, "Código vazio, ímpar ou não numérico: " + codigo, out msgErro);
            int soma = 105;
            var texto = new StringBuilder(Simbolo128(105));
            for (int i = 0; i < codigo.Length; i += 2)
            {
                int par = int.Parse(codigo.Substring(i, 2));
                // Each pair is weighted by its position counted from 1, and the products are added
                // to the start value 105. Example: "1234" gives 105 + 12×1 + 34×2 = 185, and 185
                // mod 103 = 82 is the check symbol.
                soma += par * (i / 2 + 1);
                texto.Append(Simbolo128(par));
            }
            code128c = texto.Append(Simbolo128(soma % 103)).Append(Simbolo128(106)).ToString();
            return Retorno(0, "", out msgErro);
        }
        // caractere que a fonte Code 128 desenha para o valor (0-94: +32, 95-106: +100)
        static string Simbolo128(int valor) => ((char)(valor < 95 ? valor + 32 : valor + 100)).ToString();
        /// <summary>
        /// Reparsing with XDocument and calling ToString writes the XML indented.
        /// EliminaIdentacaoXML below uses DisableFormatting instead, so the XML is written without
        /// added whitespace.
        /// </summary>
        public string IdentaXML(string txtXML, out int cResultado, out string msgResultado) =>
            Executa(() => XDocument.Parse(txtXML).ToString(), 5002, out cResultado, out msgResultado);
        public string EliminaIdentacaoXML(string txtXML, out int cResultado, out string msgResultado) =>
            Executa(() => XDocument.Parse(txtXML).ToString(SaveOptions.DisableFormatting), 5002, out cResultado, out msgResultado);
        /// <summary>
        /// Reads the file as Windows-1252 text. encodeBase64 below takes the raw bytes instead, and
        /// ConverteArquivoBase64 makes the same call under another name.
        /// </summary>
        public string LeArquivoANSI(string nomeArquivo, out int cResultado, out string msgResultado) =>
            Executa(() => File.ReadAllText(nomeArquivo, Encoding.GetEncoding(1252)), 5003, out cResultado, out msgResultado);
        public string encodeBase64(string nomeArquivo, out int cResultado, out string msgResultado) =>
            Executa(() => Convert.ToBase64String(File.ReadAllBytes(nomeArquivo)), 5003, out cResultado, out msgResultado);
        /// <summary>
        /// The decoded bytes are read as UTF-8, so invalid UTF-8 sequences come back as replacement
        /// characters.
        /// </summary>
        public string decodeBase64(string txtBase64, out int cResultado, out string msgResultado) =>
            Executa(() => Encoding.UTF8.GetString(Convert.FromBase64String(txtBase64)), 5001, out cResultado, out msgResultado);
        public string ConverteArquivoBase64(string nomeArquivo, out int cResultado, out string msgResultado) => encodeBase64(nomeArquivo, out cResultado, out msgResultado);
        /// <summary>
        /// Builds the enviNFe text first, then parses it only to count its NFe children. The lambda
        /// stores the count in qtde because an out parameter cannot be captured. When cResultado is
        /// not 0, the lote is withheld and an empty string is returned.
        /// </summary>
        public string MontaLoteNFe(string versao, string idLote, string NFe, out int quantidadeNFe, out int cResultado, out string msgResultado)
        {
            var lote = Lote(versao, idLote, NFe, null);
            int qtde = 0;
            Executa(() => (qtde = XElement.Parse(lote).Elements(NS + "NFe").Count()).ToString(), 5002, out cResultado, out msgResultado);
            quantidadeNFe = qtde;
            return cResultado == 0 ? lote : "";
        }
        /// <summary>
        /// Version 2.00 messages carry no indSinc element. Later versions get indSinc, which
        /// defaults to 0 when none is given; EnviaNFSincrono passes 1.
        /// </summary>
        string Lote(string versao, string idLote, string NFe, string indSinc) => Msg("enviNFe", versao, "<idLote>" + idLote + "</idLote>" +
            (versao == "2.00" ? "" : "<indSinc>" + (indSinc ?? "0") + "</indSinc>") + SemDeclaracao(NFe));
        /// <summary>
        /// All outputs are reset first, so a parse failure returns blanks and zeros with 5002.
        /// Numeric fields that are missing or non-numeric stay 0 because TryParse fails quietly.
        /// The return value is the text of every protNFe child, concatenated.
        /// </summary>
        public string PegaProtNFe(string retConsReciNFe, out string versao, out int tpAmb, out string verAplic, out string nRec, out int cStat, out string xMotivo, out int cUF,
            out int cMsg, out string xMsg, out int qtdeProtNFe, out int cResultado, out string msgResultado)
        {
            versao = verAplic = nRec = xMotivo = xMsg = "";
            tpAmb = cStat = cUF = cMsg = qtdeProtNFe = 0;
            XElement ret;
            try { ret = XElement.Parse(retConsReciNFe); }
            catch (Exception e) { cResultado = Retorno(5002, "retConsReciNFe ilegível: " + e.Message, out msgResultado); return ""; }
            versao = (string)ret.Attribute("versao") ?? "";
            verAplic = V(ret, "verAplic"); nRec = V(ret, "nRec"); xMotivo = V(ret, "xMotivo"); xMsg = V(ret, "xMsg");
            int.TryParse(V(ret, "tpAmb"), out tpAmb); int.TryParse(V(ret, "cStat"), out cStat); int.TryParse(V(ret, "cUF"), out cUF); int.TryParse(V(ret, "cMsg"), out cMsg);
            var prot = ret.Elements(NS + "protNFe").ToList();
            qtdeProtNFe = prot.Count;
            cResultado = Retorno(0, cStat + " - " + xMotivo, out msgResultado);
            return string.Concat(prot.Select(Texto));
        }
        /// <summary>
        /// Matches each NFe of the enviNFe to the protNFe whose chNFe, prefixed with NFe, equals
        /// the infNFe Id, and wraps each matched pair in an nfeProc. NF-e with no protocol are left
        /// out and only counted in qtdeNFe. Whitespace in the enviNFe is preserved so the NF-e text
        /// stays as it was signed.
        /// </summary>
        public string MontaProcNFe(string versao, string enviNFe, string retConsReciNFe, out int qtdeNFe, out int qtdeProcNFe, out int cResultado, out string msgResultado)
        {
            qtdeNFe = qtdeProcNFe = 0;
            try
            {
                var nfes = XElement.Parse(enviNFe, LoadOptions.PreserveWhitespace).Elements(NS + "NFe").ToList();
                var prots = XElement.Parse(retConsReciNFe).Elements(NS + "protNFe").ToList();
                var procs = nfes.Select(n => (n, p: prots.FirstOrDefault(p => "NFe" + V(p, "chNFe") == (string)n.Element(NS + "infNFe").Attribute("Id"))))
                    .Where(x => x.p != null).Select(x => Proc(versao, Texto(x.n), Texto(x.p))).ToList();
                qtdeNFe = nfes.Count;
                qtdeProcNFe = procs.Count;
                cResultado = Retorno(0, qtdeProcNFe + " de " + qtdeNFe + " NF-e com protocolo", out msgResultado);
                return string.Concat(procs);
            }
            catch (Exception e) { cResultado = Retorno(5002, "XML ilegível: " + e.Message, out msgResultado); return ""; }
        }
        /// <summary>
        /// Places the NF-e and its protocol side by side inside nfeProc with the given version;
        /// ProcNFe also uses this for web service answers.
        /// </summary>
        string Proc(string versao, string NFe, string protNFe) => Msg("nfeProc", versao, SemDeclaracao(NFe) + protNFe);
    }
}
