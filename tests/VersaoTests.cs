/*
 * Creates Util by type name through NFe_Util_2G_Interface, as a COM client would. It checks that
 * Versao2G reports the built DLL's file name, version and write date, leaves the remaining outputs
 * empty, and that versaoLicenca appends CNPJ and licence to the version text.
 */
using System;
using System.IO;
using NFe_Util_2G;
using Xunit;

public class VersaoTests
{
    [Fact]
    public void Versao2GDescreveADllConstruida()
    {
        var util = (NFe_Util_2G_Interface)Activator.CreateInstance(Type.GetType("NFe_Util_2G.Util, NFe_Util_2G"));
        var texto = util.Versao2G(out var nome, out var versao, out var data, out var validade, out var urlVersao, out var urlData);
        var dll = new Uri(typeof(Util).Assembly.CodeBase).LocalPath;
        Assert.Equal(("NFe_Util_2G.dll", "2.0.0.0", File.GetLastWriteTime(dll).ToString("yyyy-MM-dd"), "", "NFe_Util_2G 2.0.0.0"), (nome, versao, data, validade + urlVersao + urlData, texto));
        Assert.Equal(texto + " - CNPJ: 123 - licença: X", util.versaoLicenca("123", "X"));
    }
}
