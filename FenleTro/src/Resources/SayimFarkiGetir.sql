CREATE FUNCTION dbo.SayimFarkiGetir(@StokKodu NVARCHAR(25), @DepoNo INT, @Tarih DATETIME)
RETURNS FLOAT
AS
BEGIN
    -- @Tarih günündeki sayımın, o güne kadarki (dahil) hareketlerden çıkan depo miktarından farkı
    -- (sayılan eksi kayıtlı: artı sayım fazlası, eksi sayım eksiği); o gün sayım yoksa NULL.
    RETURN
    (
        SELECT SUM(SYM.sym_miktar1) -
               ISNULL((SELECT SUM(CASE WHEN SH.sth_tip IN (0,2) AND SH.sth_giris_depo_no=@DepoNo THEN SH.sth_miktar ELSE 0 END) -
                              SUM(CASE WHEN SH.sth_tip IN (1,2) AND SH.sth_cikis_depo_no=@DepoNo THEN SH.sth_miktar ELSE 0 END)
                       FROM STOK_HAREKETLERI SH
                       WHERE SH.sth_stok_kod=@StokKodu AND SH.sth_tarih<=@Tarih AND (SH.sth_giris_depo_no=@DepoNo OR SH.sth_cikis_depo_no=@DepoNo)), 0)
        FROM SAYIM_SONUCLARI SYM
        WHERE SYM.sym_Stokkodu=@StokKodu AND SYM.sym_depono=@DepoNo AND SYM.sym_tarihi=@Tarih
    )
END
