CREATE FUNCTION dbo.AldaraSiparisEldekiMiktar(@StokKodu NVARCHAR(25), @DepoNo INT)
RETURNS FLOAT
AS
BEGIN
    -- Sipariş analizi için stokun depodaki eldeki miktarı: girişler ve gelen sevkler eksi çıkışlar ve giden sevkler.
    RETURN ISNULL
    (
        (
            SELECT SUM(CASE WHEN SH.sth_tip IN (0,2) AND SH.sth_giris_depo_no=@DepoNo THEN SH.sth_miktar ELSE 0 END) -
                   SUM(CASE WHEN SH.sth_tip IN (1,2) AND SH.sth_cikis_depo_no=@DepoNo THEN SH.sth_miktar ELSE 0 END)
            FROM STOK_HAREKETLERI SH
            WHERE SH.sth_stok_kod=@StokKodu AND (SH.sth_giris_depo_no=@DepoNo OR SH.sth_cikis_depo_no=@DepoNo)
        ), 0
    )
END
