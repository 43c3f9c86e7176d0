/*
 * Shows one friend entry. SetInfo stores the ID and name, renames the request object to the ID,
 * writes the label and routes the request object's clicks to TestBattleRequest.instance.Request.
 */
using UnityEngine;

public class TestFriendInfo : MonoBehaviour
{

    public UILabel info;
    public GameObject request;


    private long userID;
    private string username;

    public long UserID
    {
        get { return userID; }
    }
    public string Username
    {
        get { return username; }
    }

    public void SetInfo(long userID , string name)
    {
        this.userID = userID;
        request.name = userID.ToString();
        username = name;
        // The ID appears in literal square brackets, coloured by NGUI's [RRGGBB]...[-] markup,
        // followed by the name.
        info.text = "[[66FA33]" + userID + "[-]] " + name;
        UIEventListener.Get(request).onClick = TestBattleRequest.instance.Request;
    }
}
