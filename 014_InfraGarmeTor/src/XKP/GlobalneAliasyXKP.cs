// Pliki GarmeTor.dll piszą StrukturyDanychKP.X i KomunikatyGARMETOR.X mając tylko "using Infra.GarmeTor.XKP;"
// (także spoza przestrzeni Infra.GarmeTor.XKP); dyrektywa using nie wnosi przestrzeni zagnieżdżonych, więc te
// nazwy są tu aliasami tych przestrzeni dla całego zestawu.
global using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
global using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
