using UnityEngine;

/// <summary>
/// Has no behaviour of its own: Start and Update are empty and the only member is the private
/// banner field.
/// </summary>
public class IXVARO_Ads : MonoBehaviour
{

    /// <summary>
    /// Never assigned in this class, so it stays null unless set from elsewhere.
    /// </summary>
    private S_AdmobBanner ixvaroBanner;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

}
