IF OBJECT_ID('dbo.GunlukPosSatisToplamlari') IS NOT NULL DROP PROCEDURE dbo.GunlukPosSatisToplamlari;
EXEC('CREATE PROCEDURE dbo.GunlukPosSatisToplamlari
    @SysVeritabaniAdi NVARCHAR(100), @VeritabaniKodu NVARCHAR(50), @DepoKriteri BIT, @DepoNumaralari NVARCHAR(MAX),
    @VergiDahil BIT, @BaslangicTarihi DATETIME, @BitisTarihi DATETIME
AS
BEGIN
    -- Gün ve depo bazında, faturası (cari hareketi) olan POS satış ve iadelerinin toplamları ve fiş sayısı.
    DECLARE @Veritabani NVARCHAR(300) = N''['' + @SysVeritabaniAdi + N''_'' + @VeritabaniKodu + N'']'';
    DECLARE @Sorgu NVARCHAR(MAX) = N''SELECT H.Tarih, H.DepoNo, DEP.dep_adi DepoAdi, COUNT(DISTINCT H.FisNo) FisSayisi,
               SUM(H.Satis) SatisTutari, SUM(H.Iade) IadeTutari, SUM(H.Satis-H.Iade) NetTutar
        FROM (SELECT SH.sth_tarih Tarih, #CARI_RECNO# FisNo,
                     (CASE WHEN SH.sth_tip=1 THEN SH.sth_cikis_depo_no ELSE SH.sth_giris_depo_no END) DepoNo,
                     (CASE WHEN SH.sth_tip=1 THEN SH.sth_tutar-SH.sth_iskonto1-SH.sth_iskonto2-SH.sth_iskonto3-SH.sth_iskonto4-SH.sth_iskonto5-SH.sth_iskonto6+(CASE WHEN @VergiDahil=1 THEN SH.sth_vergi ELSE 0 END) ELSE 0 END) Satis,
                     (CASE WHEN SH.sth_tip=0 THEN SH.sth_tutar-SH.sth_iskonto1-SH.sth_iskonto2-SH.sth_iskonto3-SH.sth_iskonto4-SH.sth_iskonto5-SH.sth_iskonto6+(CASE WHEN @VergiDahil=1 THEN SH.sth_vergi ELSE 0 END) ELSE 0 END) Iade
              FROM '' + @Veritabani + N''.dbo.STOK_HAREKETLERI SH
              INNER JOIN '' + @Veritabani + N''.dbo.CARI_HESAP_HAREKETLERI CHH ON #CARI_RECNO#=#STOK_RECNO#
              WHERE SH.sth_pos_satis=1 AND SH.sth_cins IN (0,1) AND
                    ((SH.sth_tip=1 AND SH.sth_normal_iade=0 AND SH.sth_evraktip IN (1,4)) OR (SH.sth_tip=0 AND SH.sth_normal_iade=1 AND SH.sth_evraktip IN (3,13))) AND
                    SH.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) AS H
        INNER JOIN '' + @Veritabani + N''.dbo.DEPOLAR DEP ON DEP.dep_no=H.DepoNo
        WHERE @DepoKriteri=0 OR CHARINDEX(N'''','''' + CAST(H.DepoNo AS NVARCHAR(10)) + N'''','''', N'''','''' + @DepoNumaralari + N'''','''')>0
        GROUP BY H.Tarih, H.DepoNo, DEP.dep_adi
        ORDER BY H.Tarih, H.DepoNo'';
    EXEC sp_executesql @Sorgu, N''@DepoKriteri BIT, @DepoNumaralari NVARCHAR(MAX), @VergiDahil BIT, @BaslangicTarihi DATETIME, @BitisTarihi DATETIME'',
         @DepoKriteri, @DepoNumaralari, @VergiDahil, @BaslangicTarihi, @BitisTarihi;
END')
