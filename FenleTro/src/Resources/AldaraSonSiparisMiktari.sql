CREATE FUNCTION dbo.AldaraSonSiparisMiktari(@StokKodu NVARCHAR(25), @DepoNo INT)
RETURNS FLOAT
AS
BEGIN
    -- Stokun depo için verilen (satınalma, sip_tip=1) son siparişinin miktarı; sipariş yoksa 0.
    RETURN ISNULL
    (
        (
            SELECT TOP 1 SIP.sip_miktar
            FROM SIPARISLER SIP
            WHERE SIP.sip_stok_kod=@StokKodu AND SIP.sip_depono=@DepoNo AND SIP.sip_tip=1
            ORDER BY SIP.sip_tarih DESC, SIP.sip_RECno DESC
        ), 0
    )
END
