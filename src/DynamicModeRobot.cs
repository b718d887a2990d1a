/*
 * Simulates an opponent whose note results are drawn at random from a static ratio table that all
 * robots share. InitRobotRaito may overwrite the default rows once from the client config.
 * RandomDynamicModeRobot rolls a tier against column 0. Each AddDynInput or AddTrdInput call then
 * rolls a result against columns 1 to 4 and feeds it to that robot's own DynModeIntegrator.
 */
using System;
using UnityEngine;

public class DynamicModeRobot
{
	public enum ERobotIntelligence
	{
		Genius = 0,
		Everyman,
		Foolish,
		Max
	}
	private long					lCharId;
	private string					szRobotName;
	private ERobotIntelligence		eIntelligence;
	private DynModeIntegrator		dynModeIntegrator;
	
	//////////////////////////////////////////////////////////////////////////
	// Constructor:
	public DynamicModeRobot(long lCharId, string name, ERobotIntelligence eIntelligence)
	{
		// Ensures the shared table is loaded before RandomInput reads it, even when the
		// constructor is called directly rather than through RandomDynamicModeRobot.
		InitRobotRaito();
		
		this.lCharId		 = lCharId;
		this.szRobotName	 = name;
		this.eIntelligence   = eIntelligence;
		this.dynModeIntegrator = new DynModeIntegrator();
	}
	//////////////////////////////////////////////////////////////////////////
	// Member Method:	
	private static bool bInit = false;
	/// <summary>
	/// Rows are indexed by the ERobotIntelligence value. Column 0 is the tier threshold, and the
	/// index of columns 1 to 4 is cast to EInputResult.
	/// </summary>
	private static double[][] fIntelligenceRatio = 	{
		// Intelligence / Miss / Good / Great / Perfect
		new double[]{0.8999999761581421,0.0,0.0,0.10000000149011612,0.20000000298023224},
		new double[]{0.20000000298023224,0.0,0.10000000149011612,0.4000000059604645,0.800000011920929},
		new double[]{0.0,0.0,0.10000000149011612,0.699999988079071,0.8999999761581421},
	};
	private static void InitRobotRaito()
	{
		// After the first call, bInit makes every later call return at once. It is set even when
		// the config has no robot section, so the built-in defaults then stay for the life of the
		// process.
		if (bInit)
		{
			return;
		}

		OfflineRobot robot = GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().robot;
		if (robot != null)
		{
			RobotRatio robotRatio = robot.robotGenius;
			fIntelligenceRatio[0] = new double[]{
				robotRatio.fIntelligenceRatio, 
				robotRatio.fMissRatio, 
				robotRatio.fGoodRatio, 
				robotRatio.fGreatRatio, 
				robotRatio.fPerfectRatio};

			robotRatio = robot.robotEveryman;
			fIntelligenceRatio[1] = new double[]{
				robotRatio.fIntelligenceRatio, 
				robotRatio.fMissRatio, 
				robotRatio.fGoodRatio, 
				robotRatio.fGreatRatio, 
				robotRatio.fPerfectRatio};

			robotRatio = robot.robotFoolish;
			fIntelligenceRatio[2] = new double[]{
				robotRatio.fIntelligenceRatio, 
				robotRatio.fMissRatio, 
				robotRatio.fGoodRatio, 
				robotRatio.fGreatRatio, 
				robotRatio.fPerfectRatio};
		}

		bInit = true;
	}

	// Random:
	public static DynamicModeRobot	RandomDynamicModeRobot(long lCharId, string name)
	{
		float MAX_NUM = 1000000.0f;
		// The roll, divided by MAX_NUM, gives a ratio from 0 to 1.
		float randNum = (float)UnityEngine.Random.Range(0, MAX_NUM);
		float randRaito = (float)(randNum / MAX_NUM);

		InitRobotRaito();

		ERobotIntelligence eIntelligence;
		// With the defaults, a roll of 0.5 is not above about 0.9 but is above about 0.2, so it
		// gives Everyman. Only rolls above row 0's threshold give Genius.
		if (randRaito > fIntelligenceRatio[0][0])
		{
			eIntelligence = ERobotIntelligence.Genius;
		}
		else if (randRaito > fIntelligenceRatio[1][0])
		{
			eIntelligence = ERobotIntelligence.Everyman;
		}
		else
		{
			eIntelligence = ERobotIntelligence.Foolish;
		}
		
		return	new DynamicModeRobot(lCharId, name, eIntelligence);
	}

	// Dynamic:
	public void	AddDynInput(EActiveInputType eInputType, int nMaxCombo)
	{
		EInputResult eInput = RandomInput();
		
		dynModeIntegrator.AddDynNoteInput(eInputType, eInput, nMaxCombo, 0);
	}
	public void	AddTrdInput()
	{
		EInputResult eInput = RandomInput();
		dynModeIntegrator.AddTrdNoteInput(eInput);
	}
	
	// 输入结果:
	private EInputResult RandomInput()
	{
		float MAX_NUM = 1000000.0f;
		float randNum = (float)UnityEngine.Random.Range(0, MAX_NUM);
		float randRaito = (float)(randNum / MAX_NUM);
		
		// The scan runs from column 4 down to column 1, and the first threshold the roll exceeds
		// wins. For example, for Everyman a roll of 0.5 fails 0.8, passes 0.4 and returns index 3.
		// Column 0 is never checked.
		for (int i = fIntelligenceRatio[(int)eIntelligence].Length - 1; i > 0; i--)
		{
			double rr = fIntelligenceRatio[(int)eIntelligence][i];
			if (randRaito > rr)
			{
				return (EInputResult)i;
			}
		}
		
		// Reached when the roll does not exceed any of columns 1 to 4.
		return	EInputResult.EInputResult_Miss;
	}
	//////////////////////////////////////////////////////////////////////////
	// Interface:
	public long CharId { get { return lCharId; } }
	public string Name { get { return szRobotName; } }
	public ERobotIntelligence Intelligence { get { return eIntelligence; } }
	public DynModeIntegrator DynIntegrator { get { return dynModeIntegrator; } }
}
