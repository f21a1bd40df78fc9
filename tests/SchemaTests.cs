using System.IO;
using NFe_Util_2G;
using Xunit;

public class SchemaTests
{
    readonly Util util = new Util();

    [Fact]
    public void NFeELoteValidamGruposFaltandoOuForaDeOrdemNao()
    {
        var nfe = Ambiente.NFe("35150112345678000195550010000000011000000015", "10.00");
        Assert.Equal(0, util.ValidaXML(nfe, 1, out _, out var qtde, out _));
        var lote = util.MontaLoteNFe("3.10", "1", util.Assinar(nfe, "infNFe", Ambiente.Certificado, out _, out _), out _, out _, out _);
        Assert.Equal(0, util.ValidaXML(lote, 2, out _, out qtde, out _));
        Assert.Equal(5009, util.ValidaXML(nfe, 2, out _, out _, out _));
        var semEmit = nfe.Replace("<emit><CNPJ>12345678000195</CNPJ><xNome>EMITENTE</xNome><IE>1</IE></emit>", "");
        Assert.Equal(5009, util.ValidaXML(semEmit, 1, out _, out qtde, out var erros));
        Assert.Contains("'dest'", erros);
        Assert.Contains("Linha 1, posição", erros);
        var foraDeOrdem = nfe.Replace("<transp><modFrete>9</modFrete></transp>", "").Replace("<total>", "<transp><modFrete>9</modFrete></transp><total>");
        Assert.Equal(5009, util.ValidaXML(foraDeOrdem, 1, out _, out qtde, out erros));
        Assert.Contains("'transp'", erros);
        Assert.Equal(5001, util.ValidaXML(nfe, 9, out _, out _, out _));
    }

    [Fact]
    public void SchemaDeArquivoDoChamador()
    {
        var xsd = Path.GetTempFileName();
        File.WriteAllText(xsd, "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"a\" type=\"xs:int\"/></xs:schema>");
        Assert.Equal(0, util.ValidaSchemaXML("<a>1</a>", xsd, out _, out var qtde, out _));
        Assert.Equal(5009, util.ValidaSchemaXML("<a>x</a>", xsd, out _, out qtde, out _));
        Assert.Equal(1, qtde);
    }
}
