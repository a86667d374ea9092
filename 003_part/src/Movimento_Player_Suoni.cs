using UnityEngine;

/// <summary>
/// Player sounds; button sounds go to GestoreAudio, true for hover and false for click.
/// </summary>
public class Movimento_Player_Suoni : MonoBehaviour
{


    public void Suonare_passo()
    {
 
    }

    public void Suonare_prendere_un_item()
    {
       
    }



    public void SuonaBtnHover()
    {
        // Passing true tells SuonaBOTTONE this is a hover.
        GestoreAudio.instance.SuonaBOTTONE(true);

    }

    public void SuonaBtnClick()
    {
        GestoreAudio.instance.SuonaBOTTONE(false);

    }



    


}
