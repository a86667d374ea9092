using UnityEngine;

public class Movimento_Player_Suoni : MonoBehaviour
{
    /// <summary>
    /// Each sound method has an empty body, so nothing plays.
    /// </summary>
    public void Suonare_passo()
    {

    }

    public void Suonare_prendere_un_item()
    {
    }

    public void SuonaBtnHover()
    {
    }

    public void SuonaBtnClick()
    { 
    }
}
