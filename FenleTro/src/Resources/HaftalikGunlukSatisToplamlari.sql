IF OBJECT_ID('dbo.HaftalikGunlukSatisToplamlari') IS NOT NULL DROP PROCEDURE dbo.HaftalikGunlukSatisToplamlari;
EXEC('CREATE PROCEDURE dbo.HaftalikGunlukSatisToplamlari
    @SysVeritabaniAdi NVARCHAR(100), @VeritabaniKodu NVARCHAR(50), @DepoKriteri BIT, @DepoNumaralari NVARCHAR(MAX),
    @VergiDahil BIT, @TarihKriteri BIT, @BaslangicTarihi DATETIME, @BitisTarihi DATETIME
AS
BEGIN
    -- Depo ve gün bazında satış, iade ve net tutarlar (yıl ve hafta numarasıyla), şirket veritabanının stok hareketlerinden.
    DECLARE @Veritabani NVARCHAR(300) = N''['' + @SysVeritabaniAdi + N''_'' + @VeritabaniKodu + N'']'';
    DECLARE @Sorgu NVARCHAR(MAX) = N''SELECT YEAR(H.Tarih) Yil, DATEPART(WEEK, H.Tarih) Hafta, H.Tarih, H.DepoNo, DEP.dep_adi DepoAdi,
               SUM(H.Satis) SatisTutari, SUM(H.Iade) IadeTutari, SUM(H.Satis-H.Iade) NetTutar
        FROM (SELECT SH_ANA.sth_tarih Tarih,
                     (CASE WHEN SH_ANA.sth_tip=1 THEN SH_ANA.sth_cikis_depo_no ELSE SH_ANA.sth_giris_depo_no END) DepoNo,
                     (CASE WHEN SH_ANA.sth_tip=1 THEN SH_ANA.sth_tutar-SH_ANA.sth_iskonto1-SH_ANA.sth_iskonto2-SH_ANA.sth_iskonto3-SH_ANA.sth_iskonto4-SH_ANA.sth_iskonto5-SH_ANA.sth_iskonto6+(CASE WHEN @VergiDahil=1 THEN SH_ANA.sth_vergi ELSE 0 END) ELSE 0 END) Satis,
                     (CASE WHEN SH_ANA.sth_tip=0 THEN SH_ANA.sth_tutar-SH_ANA.sth_iskonto1-SH_ANA.sth_iskonto2-SH_ANA.sth_iskonto3-SH_ANA.sth_iskonto4-SH_ANA.sth_iskonto5-SH_ANA.sth_iskonto6+(CASE WHEN @VergiDahil=1 THEN SH_ANA.sth_vergi ELSE 0 END) ELSE 0 END) Iade
              FROM '' + @Veritabani + N''.dbo.STOK_HAREKETLERI SH_ANA
              WHERE SH_ANA.sth_cins IN (0,1) AND
                    ((SH_ANA.sth_tip=1 AND SH_ANA.sth_normal_iade=0 AND (#SATIS_EVRAK_TIPI#)) OR (SH_ANA.sth_tip=0 AND SH_ANA.sth_normal_iade=1 AND (#IADE_EVRAK_TIPI#))) AND
                    (@TarihKriteri=0 OR SH_ANA.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi)) AS H
        INNER JOIN '' + @Veritabani + N''.dbo.DEPOLAR DEP ON DEP.dep_no=H.DepoNo
        WHERE @DepoKriteri=0 OR CHARINDEX(N'''','''' + CAST(H.DepoNo AS NVARCHAR(10)) + N'''','''', N'''','''' + @DepoNumaralari + N'''','''')>0
        GROUP BY YEAR(H.Tarih), DATEPART(WEEK, H.Tarih), H.Tarih, H.DepoNo, DEP.dep_adi
        ORDER BY H.Tarih, H.DepoNo'';
    EXEC sp_executesql @Sorgu, N''@DepoKriteri BIT, @DepoNumaralari NVARCHAR(MAX), @VergiDahil BIT, @TarihKriteri BIT, @BaslangicTarihi DATETIME, @BitisTarihi DATETIME'',
         @DepoKriteri, @DepoNumaralari, @VergiDahil, @TarihKriteri, @BaslangicTarihi, @BitisTarihi;
END')
