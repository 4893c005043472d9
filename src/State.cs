/*
 * Enumerations for gameplay states and for the active menu screen.
 */
using UnityEngine;

public enum GameState {Play, Pause, Gameover, Finish}; //State Game

public enum MenuState { MainMenu, PlayerSelect, LevelSelect, ExitConfirm };
