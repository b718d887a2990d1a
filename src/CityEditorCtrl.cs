/*
 * Detects the device's location and keeps the result in static state shared by every instance.
 * ManualStartUpdatingLocation clears the label and shows a waiting marker. On phone platforms it
 * then subscribes to the location manager's update and failure events; anywhere else it fakes a
 * failure after two seconds. Either handler hides the waiting marker, stops updates and
 * unsubscribes. A success stores the data and sends the city and coordinates to the server if the
 * local player's card is open, and a failure clears the data and may show a tip.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/BusinessCard/CityEditorCtrl")]
public class CityEditorCtrl : MonoBehaviour
{
    /// <summary>
    /// Null until a location update succeeds and reset to null on failure; isDetect, City, Latitude
    /// and Longitude all read it.
    /// </summary>
    private static CoreLocationData locationData;
    public static CoreLocationData LocationData{get{return locationData;}}

    /// <summary>
    /// The (object) casts compare plain references, bypassing any == overload on the location type.
    /// </summary>
    public static bool isDetect { get { return (null != (object)locationData); } }
    public static string City
    {
        get
        {
            if (null == (object)locationData)
            {
                return string.Empty;
            }
            // Falls back to the administrative area when the locality is empty.
            return string.IsNullOrEmpty(locationData.locality)
                       ? locationData.administrativeArea
                       : locationData.locality;
        }
    }

    public static float Latitude
    {
        get
        {

            // Without data, latitude reads -1 and longitude reads 0.
            return (null == (object)locationData) ? -1 : locationData.latitude;
        }
    }

    public static float Longitude
    {
        get { return (null == (object)locationData) ? 0 : locationData.longitude; }
    }

    /// <summary>
    /// Static, so the most recently awoken instance's label and waiting marker receive all updates.
    /// </summary>
    static UILabel txtLocation;
    static GameObject objWaiting;

    void Awake()
    {
        txtLocation = NGUITools.FindChildComponent<UILabel>(gameObject, "CoreLocation");
        objWaiting = NGUITools.FindChild(gameObject, "Wating");
    }

    void ServiceDisallowed()
    {
        LocationServicesDidFailedEventHandler(false);
    }

    public void ManualStartUpdatingLocation()
    {
        // Only phone platforms request real updates; elsewhere ServiceDisallowed runs after two
        // seconds and reports a failure with false, so no disallowed tip appears.
        if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            Location = string.Empty;
            isUpdate = true;
            StartUpdatingLocation();
        }
        else
        {
            Location = string.Empty;
            isUpdate = true;
            Invoke("ServiceDisallowed", 2);
        }
        
    }

    public static void StartUpdatingLocation()
    {
        // Removing before adding leaves exactly one subscription of each handler, however often
        // this is called.
        CoreLocationManager.locationServicesDidUpdate -= LocationServicesDidUpdateEventHandler;
        CoreLocationManager.locationServicesDidFailed -= LocationServicesDidFailedEventHandler;
        CoreLocationManager.locationServicesDidUpdate += LocationServicesDidUpdateEventHandler;
        CoreLocationManager.locationServicesDidFailed += LocationServicesDidFailedEventHandler;
        EtceteraAndroid.startUpdatingLocation();
    }

    public static void StopUpdatingLocation()
    {
        EtceteraAndroid.stopUpdatingLocation();
    }
    
    static string Location
    {
        set
        {
            if (txtLocation)
            {
                txtLocation.text = value;
            }
        }
    }

    static bool isUpdate
    {
        set
        {
            if (objWaiting)
            {
                objWaiting.SetActive(value);
            }
        }
    }
    static bool isShowTip = false;

    static bool isBusinessCardEditNow
    {
        get
        {
            GUIBusinessCard bc = GlobalScriptInstanceMgr.Instance._DynamicUI.BusinessCard;
            if(null==bc)
            {
                return false;
            }

            if(!bc.IsShow())
            {
                return false;
            }
            
            return bc.EditMode;
        }
    }
    /// <summary>
    /// Stores the new data and shows the city before unsubscribing, so later reads of City and the
    /// coordinates use this fix.
    /// </summary>
    static void LocationServicesDidUpdateEventHandler(CoreLocationData _locationData)
    {
        locationData = _locationData;
        Location = City;
        isUpdate = false;

        Debug.LogError("==================>> LocationServicesDidUpdateEventHandler");

        StopUpdatingLocation();
        CoreLocationManager.locationServicesDidUpdate -= LocationServicesDidUpdateEventHandler;
        CoreLocationManager.locationServicesDidFailed -= LocationServicesDidFailedEventHandler;

        PlayerControl playerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
        // The server message needs a logged-in player with a nonzero CharId.
        if (null == playerControl) return;

        if (null == playerControl.ControlPlayer) return;

        if (playerControl.ControlPlayer.CharId == 0) return;

        BusinessCardInfo businessCard = playerControl.ControlPlayer.selfBusinessCardInfo;

        // The location is sent to the server only when the player's own card is marked open.
        if (businessCard.Open)
        {
            BusinessCardMgr.Instance.SendBusinessCardLoacationMsg(City, Latitude, Longitude);
        }
	}    

    /// <summary>
    /// Clears the stored data, so isDetect turns false and City, Latitude and Longitude fall back
    /// to their defaults.
    /// </summary>
    static void LocationServicesDidFailedEventHandler(bool serviceDisallowed)
    {

        Location = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.CORE_LOCATION_SERVICE_FAILED);
        isUpdate = false;
        locationData = null;

        Debug.LogError("==================>> LocationServicesDidFailedEventHandler");
        // The disallowed tip appears only when the card UI is showing in edit mode.
        if(serviceDisallowed && isBusinessCardEditNow)
        {
            isShowTip = true;
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CORE_LOCATION_SERVICE_DISALLOWED, 3);
        }

        StopUpdatingLocation();
        CoreLocationManager.locationServicesDidUpdate -= LocationServicesDidUpdateEventHandler;
        CoreLocationManager.locationServicesDidFailed -= LocationServicesDidFailedEventHandler;
    }



}
