/*
 * Looks up position marker objects by path for several UI screens, one male and one female marker
 * per screen, plus numbered pairs for a multi-player screen. Init must run first. Each getter
 * picks the male marker only when the sex value equals HeroSex.TYPE_MALE, so any other value gets
 * the female one. Some getters return the GameObject and others its Transform, and both give null
 * when the marker was not found.
 */
using System.Collections.Generic;
using UnityEngine;


public class PlayerPosition
{
    private GameObject m_OtherUIPlayerPosMale;
    private GameObject m_OtherUIPlayerPosFemale;
    private List<GameObject> m_OtherUIMultiPlayerPosMale = new List<GameObject>();
    private List<GameObject> m_OtherUIMultiPlayerPosFemale = new List<GameObject>();

    private GameObject m_TutorialUIPlayerPosMale;
    private GameObject m_TutorialUIPlayerPosFemale;

    private GameObject m_MainUIPlayerPosMale;
    private GameObject m_MainUIPlayerPosFemale;

    private GameObject m_CreatePlayerUIPlayerPosMale;
    private GameObject m_CreatePlayerUIPlayerPosFemale;

    private GameObject m_VipSettingsPlayerPosMale;
    private GameObject m_VipSettingsPlayerPosFemale;

    public PlayerPosition()
    {
    }

    public void Init(string szPath)
    {
        m_MainUIPlayerPosFemale = GameObject.Find(szPath + "/MainUIPlayerPos/Female");
        m_MainUIPlayerPosMale = GameObject.Find(szPath + "/MainUIPlayerPos/Male");

        m_OtherUIPlayerPosFemale = GameObject.Find(szPath + "/OtherUIPlayerPos/Female");
        m_OtherUIPlayerPosMale = GameObject.Find(szPath + "/OtherUIPlayerPos/Male");

        m_TutorialUIPlayerPosFemale = GameObject.Find(szPath + "/TutorialPlayerPos/Female");
        m_TutorialUIPlayerPosMale = GameObject.Find(szPath + "/TutorialPlayerPos/Male");

        m_CreatePlayerUIPlayerPosFemale = GameObject.Find(szPath + "/CreatePlayerPos/Female");
        m_CreatePlayerUIPlayerPosMale = GameObject.Find(szPath + "/CreatePlayerPos/Male");

        m_VipSettingsPlayerPosFemale = GameObject.Find(szPath + "/VipSettingsPlayerPos/Female");
        m_VipSettingsPlayerPosMale = GameObject.Find(szPath + "/VipSettingsPlayerPos/Male");

        // Pairs are read as Female0/Male0, Female1/Male1 and so on until either member of a pair
        // is missing, so both lists always have the same length. A gap ends the scan: if Male2 is
        // missing, only indices 0 and 1 are kept even when Female3 and Male3 exist.
        int index = 0;
        while (true)
        {
            GameObject objFemale = GameObject.Find(szPath + "/OtherUIMultiPlayerPos/Female" + index.ToString());
            GameObject objMale = GameObject.Find(szPath + "/OtherUIMultiPlayerPos/Male" + index.ToString());

            if (null == objFemale || null == objMale)
            {
                break;
            }
            m_OtherUIMultiPlayerPosMale.Add(objMale);
            m_OtherUIMultiPlayerPosFemale.Add(objFemale);

            index++;
        }
    }

    /// <summary>
    /// Gives null when the chosen marker was not found.
    /// </summary>
    public Transform GetVipSettingsPlayerUIPlayerTrans(int bSex)
    {
        GameObject obj = null;
        if (bSex == (int)HeroSex.TYPE_MALE)
        {
            obj = m_VipSettingsPlayerPosMale;
        }
        else
        {
            obj = m_VipSettingsPlayerPosFemale;
        }

        return (null != obj) ? obj.transform : null;
    }

    public Transform GetCreatePlayerUIPlayerTrans(int bSex)
    {
        GameObject obj = null;
        if (bSex == (int)HeroSex.TYPE_MALE)
        {
            obj = m_CreatePlayerUIPlayerPosMale;
        }
        else
        {
            obj = m_CreatePlayerUIPlayerPosFemale;
        }

        return (null != obj) ? obj.transform : null;
    }

    /// <summary>
    /// Returns the marker object itself, which may be null; OtherUIPlayerTrans returns its
    /// transform instead.
    /// </summary>
    public GameObject GetOtherUIPlayerTrans(int bSex)
    {
        if (bSex == (int)HeroSex.TYPE_MALE)
        {
            return m_OtherUIPlayerPosMale;
        }
        return m_OtherUIPlayerPosFemale;
    }

    /// <summary>
    /// Indices outside 0 to Count-1 return null instead of throwing; e.g. with two pairs, index 2
    /// or -1 gives null.
    /// </summary>
    public GameObject GetOtherUIMultiPlayerTrans(int bSex, int index)
    {
        if (bSex == (int)HeroSex.TYPE_MALE)
        {
            if (index >= 0 && index <= m_OtherUIMultiPlayerPosMale.Count - 1)
            {
                return m_OtherUIMultiPlayerPosMale[index];
            }
        }
        else
        {
            if (index >= 0 && index <= (m_OtherUIMultiPlayerPosFemale.Count - 1))
            {
                return m_OtherUIMultiPlayerPosFemale[index];
            }
        }
        return null;
    }

    public Transform OtherUIPlayerTrans(int bSex)
    {
        GameObject obj = null;
        if (bSex == (int)HeroSex.TYPE_MALE)
        {
            obj = m_OtherUIPlayerPosMale;
        }
        else
        {
            obj = m_OtherUIPlayerPosFemale;
        }

        return (null != obj) ? obj.transform : null;
    }

    public GameObject GetTutorialUIPlayerTrans(int bSex)
    {
        if (bSex == (int)HeroSex.TYPE_MALE)
        {
            return m_TutorialUIPlayerPosMale;
        }
        return m_TutorialUIPlayerPosFemale;
    }

    public GameObject GetMainUIPlayerTrans(int bSex)
    {
        if (bSex == (int)HeroSex.TYPE_MALE)
        {
            return m_MainUIPlayerPosMale;
        }
        return m_MainUIPlayerPosFemale;
    }
}
