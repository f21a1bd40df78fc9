// Exemplo: chave, autorização, cancelamento e consulta de uma NF-e mínima; argumento: o nome do certificado
using System;

class Exemplo
{
    static void Main(string[] args)
    {
        var util = new NFe_Util_2G.Util();
        // args[0] is the certificate name passed to every call below, so running with no argument
        // throws IndexOutOfRangeException.
        var (c, hoje) = (args[0], DateTime.Now);
        // The key written to chave feeds the NFe Id and the later cancellation and query.
        var r = util.CriaChaveNFe2G("35", hoje.ToString("yy"), hoje.ToString("MM"), "12345678000195", "55", "1", "1", "1", "", out var msg, out _, out _, out var chave);
        Console.WriteLine("CriaChaveNFe2G: " + r + " " + msg + " " + chave);
        // The protocol number from this authorization is what the cancellation event cites as
        // nProt.
        var proc = util.EnviaNFSincrono("SP", "<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe versao=\"3.10\" Id=\"NFe" + chave + "\"><ide><tpAmb>2</tpAmb></ide>" +
            "<emit><CNPJ>12345678000195</CNPJ></emit><det nItem=\"1\"><prod/></det><total/><transp/></infNFe></NFe>", c, "3.10", out _, out _, out r, out msg,
            out var protocolo, out _, out _, "", "", "", "");
        // Math.Min keeps Substring within range when the returned text is shorter than 80
        // characters, including when it is empty.
        Console.WriteLine("EnviaNFSincrono: " + r + " " + msg + " " + protocolo + " " + proc.Substring(0, Math.Min(80, proc.Length)));
        // The zzz specifier appends the local UTC offset, such as -03:00, to dhEvento.
        util.CancelaNFEvento("SP", 2, c, "1.00", out _, out _, out r, out msg, chave, protocolo, "Nota emitida como exemplo", hoje.ToString("yyyy-MM-ddTHH:mm:sszzz"),
            out _, out _, "", "", "", "");
        Console.WriteLine("CancelaNFEvento: " + r + " " + msg);
        // The query runs after the cancellation, and r is reused for its result.
        r = util.ConsultaNF2G("SP", 2, c, "3.10", out _, out _, out msg, chave, "", "", "");
        Console.WriteLine("ConsultaNF2G: " + r + " " + msg);
    }
}
