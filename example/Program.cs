// Plays the host's part: makes the objects that the engine would, starts tweens on them through TweenEx and
// plays frames with the stand-in's Engine.Frame until the tweens are done.
using System;
using MyTween;
using UnityEngine;
using UnityEngine.UI;

var transform = new Transform();
var canvasGroup = new CanvasGroup();
var image = new Image();

var running = 3;
canvasGroup.DoAlpha(0, 0.5f).SetLoop(2, LoopType.PingPong).OnComplet(() => { running--; Console.WriteLine("alpha: complete"); });
image.DoFillAmount(0, 1).OnComplet(() => running--);
transform.DoLocalRotateZ(90, 1).OnComplet(() => running--);

for (var frame = 1; running > 0; frame++)
{
    Engine.Frame(0.1f);
    Console.WriteLine($"frame {frame}: alpha {canvasGroup.alpha:0.00}, fillAmount {image.fillAmount:0.00}, rotation z {transform.localEulerAngles.z:0.0}");
}

var text = "hello world";
var packed = Compress.CompressString(text);
Console.WriteLine($"Compress: \"{text}\" -> {packed} -> \"{Compress.DecompressString(packed)}\"");
var cipher = DESHelper.DesEncrypt(text);
Console.WriteLine($"DESHelper: \"{text}\" -> {cipher} -> \"{DESHelper.DesDecrypt(cipher)}\"");
var direction = 100f.AngleSpliter();
Console.WriteLine($"AngleSpliter: 100 degrees -> ({direction.x}, {direction.y})");
