// Host example: the scene-1 objects that the lobby builder makes and the battle menu builder refers to.
using UnityEngine;

public class LobbyRefs
{
    /// <summary>The rank server's CRankTitle (ServerType 0); it stays when the lobby goes.</summary>
    public CRankTitle RankServer;
    public StartGame StartGame;
    public SoundManager Sound;
    /// <summary>ObjArray: 0 new card (lobby), 1 chat, 2 rank, 3 chart: placeholders under the manager
    /// that the battle menu may move onto its tabs (SetParent).</summary>
    public NewImageManager NewImages;
    public GameMenu Menu;
    /// <summary>The tip window; Scene1.TipButton(name, parent, tip, index) makes a tip button.</summary>
    public TipMessage Tip;
}
