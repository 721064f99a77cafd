using UnityEngine;
public partial class AllPlayers : AllTeam {
    /// <summary>
    /// Partial class: these fields may be read or set by other parts.
    /// </summary>
    public MatchDetail _detailObj_allplay;
    bool isArrange_batsman;
    int wk_pos;
}
