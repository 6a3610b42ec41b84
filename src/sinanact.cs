/*
 * Picks one of 18 hint messages at random when the object starts and shows it in a UI text. The
 * message stays fixed until the object is created again, since Update does nothing.
 */
using UnityEngine;

public class sinanact : MonoBehaviour {
			public UnityEngine.UI.Text sinan;
	Animator animator;
			string s;
			int i;

	void Start () {
	animator = GetComponent(typeof(Animator)) as Animator;
			// The integer overload of Random.Range excludes its upper bound, so i is 0 through 17,
			// with one value for each branch below. Adding a message means raising 18 as well, or
			// the new branch is never picked.
			i=Random.Range(0, 18);
		if(i == 0){
			s = "テキの こうげきを うけると energyが へるよ! あせらず かさで うけとめよう!";
			}else if(i == 1){
			s = "comboが たかくなると energyが たまりやすく なるよ! がんばって 5びょうで つなげよう!";
			}else if(i == 2){
			s = "かさには かくしステータス なるものが あるみたい... くらべて みるのも たのしい かも!";
			}else if(i == 3){
			s = "ジツは テキに ぶつかっても だいじょうぶ! テキの こうげきだけ きをつけよう!";
			}else if(i == 4){
			s = "comboが ふえると metalも ふえる! limit breakで あらかせぎ できる!";
			}else if(i == 5){
			s = "なかには ちゃくち できるばしょも... ちゃくち してる あいだは ゲージが ストップ!";
			}else if(i == 6){
			s = "なかなか うえに すすめない... そんなときは なにかを batteryに へんかん して くれる かさを つかおう!";
			}else if(i == 7){
			s = "どうやら さくしゃさまは レビューして ほしい ごようすです... どんな ひょうかも うけつけて います!";
			}else if(i == 8){
			s = "テキを かわしてすすむと batteryが へるいっぽう... このそうちは テキから でんりょくを うばって いるのです!";
			}else if(i == 9){
			s = "たまに テキから batteryボールが でるみたい! キャッチして フルじゅうでんだ!";
			}else if(i == 10){
			s = "チュートリアルが もういちど みたい ときは settingの わかばマークを タッチしよう!";
			}else if(i == 11){
			s = "こうげきまえに あかく ひかってる テキに カウンターを かませば 2ばい かくゲージが たまるよ!";
			}else if(i == 12){
			s = "スキルボタンが おしにくい! そんな ときは settingの みぎしたの ボタンで はいちを かえられるよ!";
			}else if(i == 13){
			s = "データを けして やりなおしたい! そんなときは settingの けしごむボタンを タッチ!";
			}else if(i == 14){
			s = "タi_ル _^ヲ 11カ__オス_ ウラ¥: ツ]:_ル... [_ ホ]トカ オノレ@ メ d タシ#&ロ...";
			}else if(i == 15){
			s = "まいにち 1かい ログイン ボーナス! metalを おトクに かせいで つよい かさを かおう!";
			}else if(i == 16){
			s = "アイテムを つかって ゆうりに プレイ! おかねは ちから なのです, じゃんじゃん つかおう!";
			}else if(i == 17){
			s = "いきるには ぶつからなければ ならない ばあいもある... やさしさで すべて つつまれたら ひとは いきられない";
			}

// Runs only once, in Start, so s always holds one of the branches above.
sinan.text = s;
	}
	
	void Update () {
	}
}
