/*
 * Gathers the game's shared fixed values in one static class: numbers for speed, fuel, scoring and
 * track size; integer IDs for cars, themes, devices and backgrounds; and strings for scenes, tags,
 * layers and pools. Every member is const, so its value is copied into calling code when that code
 * compiles.
 */
using UnityEngine;

public static class Constants {

	public const int CAR_GENERATE_SPEED_LIMIT = 15;
	public const float HEIGHT_FACTOR = 19.2f;
	public const int INITIAL_FUEL = 500;
	public const int FIXED_SOUND_FOR_CAR_OVERTAKE = 1;

	/// <summary>
	/// Car IDs run 0 to 3 with no gaps.
	/// </summary>
	public const int RED_CAR_ID = 0;
	public const int SKY_BLUE_CAR_ID = 1;
	public const int WHITE_CAR_ID = 2;
	public const int FUEL_CAR_ID = 3;

	public const int WHITE_CAR_OVERTAKE_SCORE = 50;
	public const int RED_CAR_OVERTAKE_SCORE = 100;
	public const int BLUE_CAR_OVERTAKE_SCORE = 150;
	public const int FUEL_OVERTAKE_SCORE = 1500;
	public const int MISSILE_OVERTAKE_SCORE = 2000;

	public const string MENU_SCENE = "MenuScene";
	public const string THEME_SELECTION_SCENE = "ThemeSelectionScene";
	public const string GAME_PLAY_SCENE = "GamePlay";

	public const float CAR_MOVEMENT_SPEED = 1500f;

	public const float CAR_MIN_SPEED_LOW = 0f;
	public const float CAR_MAX_SPEED_LOW = 40f;
	public const float CAR_MIN_SPEED_HIGH = 0f;
	public const float CAR_MAX_SPEED_HIGH = 60f;
	public const float CAR_SPEED_UP = 1f;

	/// <summary>
	/// These hold the same strings as TAG_LOW_SPEED and TAG_HIGH_SPEED, so changing one pair alone
	/// makes them disagree.
	/// </summary>
	public const string LOW_SPEED = "LowSpeed";
	public const string HIGH_SPEED = "HighSpeed";

	/// <summary>
	/// Unity matches tag and layer names as exact strings, so each value must equal a name set up
	/// in the project, spelling included.
	/// </summary>
	public const string TAG_PLAYER_CAR = "PlayerCar";
	public const string TAG_RED_CAR = "RedCar";
	public const string TAG_SKYBLUE_CAR = "SkyBlueCar";
	public const string TAG_WHITE_CAR = "WhiteCar";
	public const string TAG_FUEL_CAR = "FuelCar";
	public const string TAG_MISSILE_CAR = "MissileCar";
	public const string TAG_LEFT_BOUNDRY = "LeftBoundry";
	public const string TAG_RIGHT_BOUNDRY = "RightBoundry";
	public const string TAG_PIT = "Pit";
	public const string TAG_HIGH_SPEED = "HighSpeed";
	public const string TAG_LOW_SPEED = "LowSpeed";
	public const string TAG_TRACK = "Track";
	public const string TAG_OIL_SLICK = "OilSlick";
	public const string TAG_INVISIBLE = "Invisible";
	public const string TAG_SHIELD = "Shield";
	public const string TAG_CHECK_POINT = "CheckPoint";

	public const string LAYER_LEFT_BOUNDRY = "LeftBoundry";
	public const string LAYER_RIGHT_BOUNDRY = "RightBoundry";
	public const string LAYER_PLAYER_CAR = "PlayerCar";
	public const string LAYER_RED_CAR = "RedCar";
	public const string LAYER_SKYBLUE_CAR = "SkyBlueCar";
	public const string LAYER_WHITE_CAR = "WhiteCar";

	public const string CAR_POOL_NAME = "CarPool";
	public const string TRACK_POOL_NAME = "TrackPool";

	/// <summary>
	/// TRACK_HEIGHT, HEIGHT_FACTOR and WINDOWS_TRACK_HEIGHT all equal 19.2.
	/// </summary>
	public const float TRACK_HEIGHT = 19.2f;

	public const float INVISIBLE_TIME_OUT = 6f;

	public const int JUNGLE_THEME = 0;
	public const int COUNTRY_SIDE_THEME = 1;
	public const int BEACH_THEME = 2;
	public const int SNOW_THEME = 3;

	/// <summary>
	/// Each length is TOTAL_TRACKS times its height: 3 × 19.2 = 57.6 and 3 × 20.48 = 61.44.
	/// </summary>
	public const float WINDOWS_TRACK_LENGTH = 57.6f;
	public const float IPAD_TRACK_LENGTH = 61.44f;
	public const float WINDOWS_TRACK_HEIGHT = 19.2f;
	public const float IPAD_TRACK_HEIGHT = 20.48f;

	public const int TOTAL_TRACKS = 3;

	/// <summary>
	/// Unity's orthographic size is half the visible height, so 9.6 shows 19.2 world units, one
	/// Windows track height.
	/// </summary>
	public const float DEFAULT_CAMERA_ORTHOGRAPHIC_SIZE = 9.6f;
	public const float IPAD_ASPECT_RATIO = 1.33f;

	public const int WINDOWS_DEVICE = 0;
	public const int IPAD_DEVICE = 1;

	/// <summary>
	/// These indices follow the same order as the BG_HEIGHT values below, 0 for 640 through 3 for
	/// 1536.
	/// </summary>
	public const int BG_960X640_INDEX = 0;
	public const int BG_1024X600_INDEX = 1;
	public const int BG_1920X1080_INDEX = 2;
	public const int BG_2048X1536_INDEX = 3;

	public const float BG_HEIGHT_640 = 640f;
	public const float BG_HEIGHT_600 = 600f;
	public const float BG_HEIGHT_1080 = 1080f;
	public const float BG_HEIGHT_1536 = 1536f;
}
