/*
 * Receives UI events for the avatar DIY screen and passes each one to the DIYLogic singleton. Each
 * instance holds its own item's texture name, colour channels and IDs. The current mode (colour or
 * texture) and the selected area decide which of DIYLogic's fields change. The slider handlers
 * convert between a 0–1 slider position and DIYLogic's value scaled by its maximum.
 */
using UnityEngine;

public class DIYUIEvent : MonoBehaviour {

	/// <summary>
	/// Per-item data used by OnDiyItemClick: the colour comes from r, g, b and a, and the texture
	/// from TexName.
	/// </summary>
	public string TexName;
	public float r;
	public float g;
	public float b;
	public float a;

	public int ColorID;
	public int TextureID;

	private void OnOpenDIYUI()
	{
		DIYLogic.Instance.OpenDIYUI();
	}

	//设置滑动
	private void OnDIYUpSliderChange(float fValue)
	{
		if(DIYLogic.Instance.eChangeCothesState == DIYLogic.ChangeCothesState.ChangeTexture)
		{
			fValue = DIYLogic.Instance.iPicAplhaMax * fValue;
			DIYLogic.Instance.CurTexSliderValue = fValue;
		}
		
		if(DIYLogic.Instance.eChangeCothesState == DIYLogic.ChangeCothesState.ChangeColor)
		{
			fValue = DIYLogic.Instance.iBrightnessMax * fValue;
			DIYLogic.Instance.CurColorSliderValue = fValue;
		}
		
		DIYLogic.Instance.OnSliderChange(fValue);
	}
	
	/// <summary>
	/// The selected area picks which of the three slots (0–2) takes the new ID. All, and any area
	/// not listed, write all three, so the ID arrays need at least three entries.
	/// </summary>
	private void OnDiyItemClick()
	{
		//步骤5.设置分区塞色
		if(DIYLogic.Instance.eChangeCothesState == DIYLogic.ChangeCothesState.ChangeColor)
		{
			//以前指定面积的图片Id变成当前值
			if(DIYLogic.Instance.eChangeArea == DIYLogic.ChangeArea.All)
			{
				DIYLogic.Instance.m_CurColorID[0] = ColorID;
				DIYLogic.Instance.m_CurColorID[1] = ColorID;
				DIYLogic.Instance.m_CurColorID[2] = ColorID;
			}
			else if(DIYLogic.Instance.eChangeArea == DIYLogic.ChangeArea.Area1)
			{
				DIYLogic.Instance.m_CurColorID[0] = ColorID;
			}
			else if(DIYLogic.Instance.eChangeArea == DIYLogic.ChangeArea.Area2)
			{
				DIYLogic.Instance.m_CurColorID[1] = ColorID;
			}
			else if(DIYLogic.Instance.eChangeArea == DIYLogic.ChangeArea.Area3)
			{
				DIYLogic.Instance.m_CurColorID[2] = ColorID;
			}
			//作为一个防错操作，如果当前ID不为all，则设置为全部
			else
			{
				DIYLogic.Instance.m_CurColorID[0] = ColorID;
				DIYLogic.Instance.m_CurColorID[1] = ColorID;
				DIYLogic.Instance.m_CurColorID[2] = ColorID;
			}
			
			// The colour is applied after the IDs are recorded, using this item's own channel
			// values.
			Color color = new Color(r, g, b, a);
			DIYLogic.Instance.setAvatarColor(color);
		}
		//步骤6.根据分区设置图片
		else if(DIYLogic.Instance.eChangeCothesState == DIYLogic.ChangeCothesState.ChangeTexture)
		{
			//以前指定面积的图片Id变成当前值
			if(DIYLogic.Instance.eChangeArea == DIYLogic.ChangeArea.All)
			{
				DIYLogic.Instance.m_CurTextureID[0] = TextureID;
				DIYLogic.Instance.m_CurTextureID[1] = TextureID;
				DIYLogic.Instance.m_CurTextureID[2] = TextureID;
			}
			else if(DIYLogic.Instance.eChangeArea == DIYLogic.ChangeArea.Area1)
			{
				DIYLogic.Instance.m_CurTextureID[0] = TextureID;
			}
			else if(DIYLogic.Instance.eChangeArea == DIYLogic.ChangeArea.Area2)
			{
				DIYLogic.Instance.m_CurTextureID[1] = TextureID;
			}
			else if(DIYLogic.Instance.eChangeArea == DIYLogic.ChangeArea.Area3)
			{
				DIYLogic.Instance.m_CurTextureID[2] = TextureID;
			}
			//作为一个防错操作，如果当前ID不为all，则设置为全部
			else
			{
				DIYLogic.Instance.m_CurTextureID[0] = TextureID;
				DIYLogic.Instance.m_CurTextureID[1] = TextureID;
				DIYLogic.Instance.m_CurTextureID[2] = TextureID;
			}
			
			// The texture is applied by name; the ID stored above is kept only in DIYLogic's
			// array.
			DIYLogic.Instance.setAvatarTex(TexName);
		}
	}
	
	private void OnClickChangePicBtn()
	{
		//步骤3.设置换图
		DIYLogic.Instance.setChangeDesignInfo();
	}
	
	private void OnClickChangeColorBtn()
	{
		//步骤3.设置换颜色
		DIYLogic.Instance.setChangeColorInfo();
	}
	
	private void OnClickAllAreaBtn()
	{
		DIYLogic.Instance.setSelectAllAreaInfo();
	}
	
	private void OnClickArea1Btn()
	{
		DIYLogic.Instance.setSelectArea1Info();
	}
	
	private void OnClickArea2Btn()
	{
		DIYLogic.Instance.setSelectArea2Info();
	}
	
	private void OnClickArea3Btn()
	{
		DIYLogic.Instance.setSelectArea3Info();
	}
	
	private void OnLeftBtnClick()
	{
		DIYLogic.Instance.OnLeftBtnClick();
	}
	
	private void OnRightBtnClick()
	{
		DIYLogic.Instance.OnRightBtnClick();
	}
	
	private void OnMovePage(int nSmallPage)
	{
		DIYLogic.Instance.OnMovePage(nSmallPage);
	}
	
	private void OnResetBtnClick()
	{
		DIYLogic.Instance.ResetDIY();
	}
	
	private void OnCloseDiyClick()
	{
		DIYLogic.Instance.CloseDiyUI();
	}
	
	private void OnOkBtnClick()
	{
		DIYLogic.Instance.SaveDIY();
	}

	/// <summary>
	/// Steps the top slider down by one step. Only the current value is checked, so one click can
	/// take it below 0 by less than a step (3 minus a step of 5 gives -2), and the next click then
	/// stops. The new value is divided by the maximum to move the slider, so 40 of 100 gives 0.4.
	/// </summary>
	private void OnUpSliderLeftClick()
	{
		if(DIYLogic.Instance.eChangeCothesState == DIYLogic.ChangeCothesState.ChangeColor)
		{
			if(DIYLogic.Instance.CurColorSliderValue <= 0)
			{
				return;
			}
			DIYLogic.Instance.CurColorSliderValue -= DIYLogic.Instance.GetColorSliderSteps();
			
			float fUpValue = DIYLogic.Instance.CurColorSliderValue/DIYLogic.Instance.iBrightnessMax;

			DIYLogic.Instance.setUpSliderValue(fUpValue);
		}
		
		if(DIYLogic.Instance.eChangeCothesState == DIYLogic.ChangeCothesState.ChangeTexture)
		{
			if(DIYLogic.Instance.CurTexSliderValue <= 0)
			{
				return;
			}
			DIYLogic.Instance.CurTexSliderValue -= DIYLogic.Instance.GetTexSliderSteps();
			
			float fUpValue = DIYLogic.Instance.CurTexSliderValue/DIYLogic.Instance.iPicAplhaMax;

			DIYLogic.Instance.setUpSliderValue(fUpValue);
		}
	}
	
	/// <summary>
	/// Mirrors the left click: it steps up until the value reaches the maximum, and may pass it by
	/// less than one step.
	/// </summary>
	private void OnUpSliderRightClick()
	{
		if(DIYLogic.Instance.eChangeCothesState == DIYLogic.ChangeCothesState.ChangeColor)
		{
			if(DIYLogic.Instance.CurColorSliderValue >= DIYLogic.Instance.iBrightnessMax)
			{
				return;
			}
			DIYLogic.Instance.CurColorSliderValue += DIYLogic.Instance.GetColorSliderSteps();
			
			float fUpValue = DIYLogic.Instance.CurColorSliderValue/DIYLogic.Instance.iBrightnessMax;

			DIYLogic.Instance.setUpSliderValue(fUpValue);
		}
		
		if(DIYLogic.Instance.eChangeCothesState == DIYLogic.ChangeCothesState.ChangeTexture)
		{
			if(DIYLogic.Instance.CurTexSliderValue >= DIYLogic.Instance.iPicAplhaMax)
			{
				return;
			}
			DIYLogic.Instance.CurTexSliderValue += DIYLogic.Instance.GetTexSliderSteps();
			
			float fUpValue = DIYLogic.Instance.CurTexSliderValue/DIYLogic.Instance.iPicAplhaMax;

			DIYLogic.Instance.setUpSliderValue(fUpValue);
		}
	}
	
	/// <summary>
	/// The bottom slider controls overall brightness whatever the mode, using its own maximum and
	/// step.
	/// </summary>
	private void OnDownSliderLeftClick()
	{
		if(DIYLogic.Instance.CurAllBrightnessSlierValue <= 0)
		{
			return;
		}
		DIYLogic.Instance.CurAllBrightnessSlierValue -= DIYLogic.Instance.GetAllColorBrightnessSliderStep();
		
		float fDownValue = DIYLogic.Instance.CurAllBrightnessSlierValue / DIYLogic.Instance.iAllBrightnessMax;
		
		DIYLogic.Instance.setDownSliderValue(fDownValue);
	}
	
	private void OnDownSliderRightClick()
	{
		if(DIYLogic.Instance.CurAllBrightnessSlierValue >= DIYLogic.Instance.iAllBrightnessMax)
		{
			return;
		}
		DIYLogic.Instance.CurAllBrightnessSlierValue += DIYLogic.Instance.GetAllColorBrightnessSliderStep();
		
		float fDownValue = DIYLogic.Instance.CurAllBrightnessSlierValue / DIYLogic.Instance.iAllBrightnessMax;
	
		DIYLogic.Instance.setDownSliderValue(fDownValue);
	}
	
	/// <summary>
	/// Unlike the top slider, the raw 0–1 value is forwarded without scaling.
	/// </summary>
	private void OnDIYDownSliderChange(float fValue)
	{
		DIYLogic.Instance.setEquipAllColorBrightness(fValue);
	}
}
