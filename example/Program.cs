// The start: does the engine's part for Scene01 (loads it, lays out its objects with the real scripts, runs
// frames and delivers the player's contacts as the engine's physics would), then prints what the scripts computed.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

SceneManager.LoadScene("Scene01");

var player = new GameObject("Player") { tag = "Player" };
var animator = player.AddComponent<Animator>();
player.AddComponent<Rigidbody>();
var control = player.AddComponent<plyerScript>();
var plyer = player.AddComponent<plyer>();

var counter = new GameObject("CoinCounter");
var counterText = counter.AddComponent<Text>();
counter.AddComponent<CoinCollection>();

var coins = new GameObject[2];
for (int i = 0; i < coins.Length; i++)
{
    coins[i] = new GameObject("Coin" + i) { tag = "Coin" };
    coins[i].AddComponent<Collider>();
    coins[i].AddComponent<RotateScrpt>();
}
var hurdle = new GameObject("Hurdle") { tag = "hurdle" };
hurdle.AddComponent<Collider>();

var controls = new GameObject("Controls");
var gameOver = new GameObject("GameOverPanel");
var gameOverText = gameOver.AddComponent<Text>();
gameOver.SetActive(false);

plyer.youDead = gameOver;
plyer.totalcoins = gameOverText;
plyer.controlsOFF = controls;
plyer.runplayer = control;

ETCInput.SetAxis("Vertical", 1f);
for (int i = 0; i < 5; i++)
{
    Engine.Step(0.02f);
}
foreach (var coin in coins)
{
    player.SendMessage("OnTriggerEnter", coin.GetComponent<Collider>());
}
player.SendMessage("OnTriggerEnter", hurdle.GetComponent<Collider>());
for (int i = 0; i < 14; i++)
{
    Engine.Step(0.25f);
}

Console.WriteLine("coins: " + counterText.text);
Console.WriteLine("speed: " + animator.GetFloat("speed") + ", state: " + animator.currentState);
Console.WriteLine("game over: " + gameOver.activeInHierarchy + " " + gameOverText.text);
Console.WriteLine("time scale: " + Time.timeScale);
