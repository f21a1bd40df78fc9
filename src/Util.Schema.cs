using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace NFe_Util_2G
{
    public partial class Util
    {
        // tipoXML: 1 NFe, 2 enviNFe, 3 cancNFe, 4 inutNFe, 5 envEvento, todos em Schemas/nfe.xsd ao lado da DLL
        static readonly string[] Raizes = { "", "NFe", "enviNFe", "cancNFe", "inutNFe", "envEvento" };
        public int ValidaXML(string XML, int tipoXML, out string msgResultado, out int qtdeErros, out string erroXML)
        {
            qtdeErros = 0;
            erroXML = "";
            if (tipoXML < 1 || tipoXML >= Raizes.Length) return Falha(5001, "tipoXML desconhecido: " + tipoXML, out msgResultado);
            if (!Regex.IsMatch(SemDeclaracao(XML), "^<" + Raizes[tipoXML] + "[ >]")) return Falha(5009, "O XML não é um " + Raizes[tipoXML], out msgResultado);
            return ValidaSchemaXML(XML, Path.Combine(Path.GetDirectoryName(Dll), "Schemas", "nfe.xsd"), out msgResultado, out qtdeErros, out erroXML);
        }
        public int ValidaSchemaXML(string XML, string NomeArquivoSchemaXML, out string msgResultado, out int qtdeErros, out string erroXML)
        {
            qtdeErros = 0;
            erroXML = "";
            var erros = new List<string>();
            var leitura = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            leitura.ValidationEventHandler += (s, e) => erros.Add("Linha " + e.Exception.LineNumber + ", posição " + e.Exception.LinePosition + ": " + e.Message);
            try
            {
                leitura.Schemas.Add(null, NomeArquivoSchemaXML);
                using (var leitor = XmlReader.Create(new StringReader(XML), leitura)) while (leitor.Read()) { }
            }
            catch (Exception e) { return Falha(5002, "XML ou schema ilegível: " + e.Message, out msgResultado); }
            qtdeErros = erros.Count;
            erroXML = string.Join("\n", erros);
            return erros.Count == 0 ? Falha(0, "XML válido", out msgResultado) : Falha(5009, qtdeErros + " erro(s) de schema", out msgResultado);
        }
    }
}
