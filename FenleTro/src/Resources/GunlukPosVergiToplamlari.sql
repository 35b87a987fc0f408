IF OBJECT_ID('dbo.GunlukPosVergiToplamlari') IS NOT NULL DROP PROCEDURE dbo.GunlukPosVergiToplamlari;
EXEC('CREATE PROCEDURE dbo.GunlukPosVergiToplamlari
    @SysVeritabaniAdi NVARCHAR(100), @VeritabaniKodu NVARCHAR(50), @DepoKriteri BIT, @DepoNumaralari NVARCHAR(MAX),
    @BaslangicTarihi DATETIME, @BitisTarihi DATETIME
AS
BEGIN
    -- Gün, depo ve KDV oranı bazında, faturası (cari hareketi) olan POS satışlarının iadeler düşülmüş matrahı, KDV tutarı ve toplamı.
    DECLARE @Veritabani NVARCHAR(300) = N''['' + @SysVeritabaniAdi + N''_'' + @VeritabaniKodu + N'']'';
    DECLARE @Sorgu NVARCHAR(MAX) = N''SELECT H.Tarih, H.DepoNo, DEP.dep_adi DepoAdi, H.VergiOrani,
               SUM(H.Yon*H.Matrah) Matrah, SUM(H.Yon*H.Vergi) Vergi, SUM(H.Yon*(H.Matrah+H.Vergi)) Toplam
        FROM (SELECT SH.sth_tarih Tarih,
                     (CASE WHEN SH.sth_tip=1 THEN SH.sth_cikis_depo_no ELSE SH.sth_giris_depo_no END) DepoNo,
                     (CASE WHEN SH.sth_tip=1 THEN 1 ELSE -1 END) Yon,
                     SH.sth_tutar-SH.sth_iskonto1-SH.sth_iskonto2-SH.sth_iskonto3-SH.sth_iskonto4-SH.sth_iskonto5-SH.sth_iskonto6 Matrah,
                     SH.sth_vergi Vergi,
                     (CASE WHEN SH.sth_tutar-SH.sth_iskonto1-SH.sth_iskonto2-SH.sth_iskonto3-SH.sth_iskonto4-SH.sth_iskonto5-SH.sth_iskonto6=0 THEN 0
                           ELSE ROUND(SH.sth_vergi*100/(SH.sth_tutar-SH.sth_iskonto1-SH.sth_iskonto2-SH.sth_iskonto3-SH.sth_iskonto4-SH.sth_iskonto5-SH.sth_iskonto6),0) END) VergiOrani
              FROM '' + @Veritabani + N''.dbo.STOK_HAREKETLERI SH
              INNER JOIN '' + @Veritabani + N''.dbo.CARI_HESAP_HAREKETLERI CHH ON #CARI_RECNO#=#STOK_RECNO#
              WHERE SH.sth_pos_satis=1 AND SH.sth_cins IN (0,1) AND
                    ((SH.sth_tip=1 AND SH.sth_normal_iade=0 AND SH.sth_evraktip IN (1,4)) OR (SH.sth_tip=0 AND SH.sth_normal_iade=1 AND SH.sth_evraktip IN (3,13))) AND
                    SH.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) AS H
        INNER JOIN '' + @Veritabani + N''.dbo.DEPOLAR DEP ON DEP.dep_no=H.DepoNo
        WHERE @DepoKriteri=0 OR CHARINDEX(N'''','''' + CAST(H.DepoNo AS NVARCHAR(10)) + N'''','''', N'''','''' + @DepoNumaralari + N'''','''')>0
        GROUP BY H.Tarih, H.DepoNo, DEP.dep_adi, H.VergiOrani
        ORDER BY H.Tarih, H.DepoNo, H.VergiOrani'';
    EXEC sp_executesql @Sorgu, N''@DepoKriteri BIT, @DepoNumaralari NVARCHAR(MAX), @BaslangicTarihi DATETIME, @BitisTarihi DATETIME'',
         @DepoKriteri, @DepoNumaralari, @BaslangicTarihi, @BitisTarihi;
END')
