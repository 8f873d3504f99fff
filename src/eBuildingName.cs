/// <summary>
/// The campus buildings that Collector looks for. A value cast to int indexes bBuilding and the
/// board's markers.
/// </summary>
public enum eBuildingName
{
    Rush,
    Hospital,
    CC,
    A1,
    A,
    B,
    A2,
    C,
    E,
    F,
    HA,
    Lib,
    A3,
    A4,
    SP3,
    PS,
    SP4,
    EEE,
    StudentK3,
    Tennis,
    Basket,
    SP9,
    SP10,
    SP11,
    SP12,
    FootBall,
    A5,
    SSA,
    SP14,
    StudtenK1,
    SP1,
    SP2
}
