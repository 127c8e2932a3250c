using UnityEngine;
using System.Security.Cryptography;

public class hurrytextscript : MonoBehaviour
{
    GameObject obj;
    public static bool condition;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if(startGame.arcade_mode)
        {
            condition = false;
        }
        else
        {
            GameObject.Find("hurrytext").GetComponent<SpriteBonus>().enabled = condition;
        }
    }
}
