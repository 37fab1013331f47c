/*
 * Holds the game's interface text for one language at a time, in a static dictionary that maps
 * English source strings to the text to show. When the component awakes, DetectLanguage picks the
 * device language if it is one of seven handled languages, otherwise English, stores it in
 * systemLanguage and passes it to SetLanguage. SetLanguage discards the previous table, builds a
 * fresh one and fills it from at most one language block, so afterwards stringList holds only that
 * language's entries. Both fields are static, so every instance and every caller share one table
 * and one current language.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Awake only runs when this sits on an object in a loaded scene. The static members can also be
/// called without any instance, and then nothing is filled until DetectLanguage or SetLanguage is
/// called.
/// </summary>
public class LanguageDictionary : MonoBehaviour {
	/// <summary>
	/// Keys are the English source texts, spaces and punctuation included, and values are the text
	/// for the current language. SetLanguage assigns a new dictionary instead of clearing this one,
	/// so code that stored a reference to the old table keeps seeing the old language. Until the
	/// first SetLanguage call the table is empty, so any lookup finds no key.
	/// </summary>
	public static Dictionary<string,string> stringList = new Dictionary<string, string>();
	/// <summary>
	/// The language in use, set by DetectLanguage.
	/// </summary>
	public static SystemLanguage systemLanguage = SystemLanguage.English;

	/// <summary>
	/// Unity calls this once per component. With several instances, each one rebuilds the same
	/// shared table; that does no harm because SetLanguage starts from an empty dictionary every
	/// time.
	/// </summary>
	void Awake () {
		DetectLanguage();
	}

	/// <summary>
	/// Maps the device language onto the handled set and loads it. Any language outside the seven
	/// checked below, including SystemLanguage.Unknown, falls back to English.
	/// </summary>
	public static void DetectLanguage(){
		// Example: a device reporting French passes this test, so systemLanguage becomes French
		// and the French block is loaded. A device reporting German fails every comparison and
		// gets English. A new language has to be added both here and as a branch in SetLanguage,
		// or a device set to it still falls back to English.
		if (Application.systemLanguage==SystemLanguage.English || 
			Application.systemLanguage==SystemLanguage.Portuguese || 
			Application.systemLanguage==SystemLanguage.Spanish || 
			Application.systemLanguage==SystemLanguage.Dutch || 
			Application.systemLanguage==SystemLanguage.Japanese || 
			Application.systemLanguage==SystemLanguage.Italian || 
			Application.systemLanguage==SystemLanguage.French){
			systemLanguage = Application.systemLanguage;
		}else{
			systemLanguage = SystemLanguage.English;
		}
		// SetLanguage never writes systemLanguage itself, so assigning the field first and then
		// loading is what keeps the field and the loaded table in step.
		SetLanguage(systemLanguage);
	}

	/// <summary>
	/// Rebuilds stringList for lang, with English as the default argument. A language with no
	/// branch below, such as German passed in directly, leaves the table empty instead of falling
	/// back to English. Because systemLanguage is not touched here, a direct call can leave that
	/// field naming a different language from the one loaded.
	/// </summary>
	public static void SetLanguage(SystemLanguage lang=SystemLanguage.English){
		// A fresh dictionary is needed because Dictionary.Add throws ArgumentException for a key
		// that is already present. If the old table were reused, the first Add of the second
		// language would fail.
		stringList = new Dictionary<string, string>();
		// Only English and Unknown are handled inside the switch, and every other language is
		// tested by the if blocks after it. Since lang holds one value, at most one of the switch
		// case and the ifs adds entries.
		switch (lang){
			// Unknown shares the English texts. DetectLanguage never passes Unknown, so this case
			// is reached only through a direct call.
			case SystemLanguage.English:case SystemLanguage.Unknown:
				// Each language block adds 55 entries. Within a block a key may appear only once;
				// a repeated key makes Add throw, leaving the table partly filled and the rest of
				// that block unloaded.
				stringList.Add("YES","YES");
				stringList.Add("NO","NO");
				stringList.Add("START","START");
				stringList.Add("SETTINGS","SETTINGS");
				stringList.Add("OPTIONS","OPTIONS");
				stringList.Add("PURCHASE TIP","PURCHASE TIP");
				// A value need not equal its key, because callers look up by the key and show the
				// value. The English wording can therefore change here without touching any
				// caller, as long as the key stays the same.
				stringList.Add("Purchase any character to remove all the advertising","Purchase any skilled character to remove all the advertising");
				stringList.Add("Play on landscape mode!","Play on landscape mode!");
				stringList.Add("Rotate your device to play on Landscape mode","Rotate your device to play on Landscape mode");
				stringList.Add("GET WATER!","GET WATER!");
				stringList.Add("SWIPE TO MOVE!","SWIPE TO MOVE!");
				stringList.Add("SWIPE TO JUMP!","SWIPE TO JUMP!");
				stringList.Add("GET UP!","GET UP!");
				stringList.Add("GIVE UP","GIVE UP");
				stringList.Add("You have no extra lives","You have no extra lives");
				stringList.Add("Do you want to watch a video to get up?","Do you want to watch a video to get up?");
				stringList.Add("RECORD","RECORD");
				stringList.Add("STOP","STOP");
				stringList.Add("COMMUNITY","COMMUNITY");
				stringList.Add("SIGN IN FIRST!","SIGN IN FIRST!");
				stringList.Add("Go to the options menu and press the Sign In button","Go to the options menu and press the Sign In button");
				stringList.Add("SIGN IN PLAY GAMES","SIGN IN PLAY GAMES");
				stringList.Add("SIGN OUT PLAY GAMES","SIGN OUT PLAY GAMES");
				stringList.Add("REVIEW THIS GAME","REVIEW THIS GAME");
				stringList.Add("AUDIO","AUDIO");
				stringList.Add("MUSIC","MUSIC");
				stringList.Add("ALERTS","ALERTS");
				stringList.Add("RESTORE PURCHASES","RESTORE PURCHASES");
				stringList.Add("DEVELOPED BY:","DEVELOPED BY:");
				// Leading and trailing spaces are part of the key. A lookup for "FREE COINS!"
				// without the leading space, or "BEST:" without the trailing one, finds nothing.
				// The spaces kept in the values let the text sit directly next to a number.
				stringList.Add(" FREE COINS!"," FREE COINS!");
				stringList.Add("BEST: ","BEST: ");
				stringList.Add("TIME","TIME");
				stringList.Add("ROULETTE TIME!","ROULETTE TIME!");
				// The empty string is a valid dictionary key. English maps it to empty text, while
				// the other blocks give it a word. Every block defines it, so removing it from one
				// block makes lookups of it fail only in that language.
				stringList.Add("","");
				stringList.Add(" COINS TO GO!"," COINS TO GO!");
				stringList.Add(" UNLOCKED!"," UNLOCKED!");
				stringList.Add("RATE THE GAME!","RATE THE GAME!");
				stringList.Add("FOLLOW US!","FOLLOW US!");
				stringList.Add("Rate the game to help us make it better!","Rate the game to help us make it better!");
				stringList.Add("Do you like this game?","Do you like this game?");
				stringList.Add("Review it in the app store!","Review it on Google Play!");
				stringList.Add("Do you want to visit our Facebook page?","Do you want to visit our Facebook page?");
				stringList.Add("Are you sure you want to visit his Facebook page?","Are you sure you want to visit his Facebook page?");
				stringList.Add("I ran ","I ran ");
				stringList.Add(" and unlocked "," and unlocked ");
				stringList.Add(" on #RetroRunners X2"," on #RetroRunners X2");
				stringList.Add("Here's your gift!","Here's  your gift!");
				stringList.Add("Free gift for you!","Free gift for you!");
				// Singular and plural units are separate keys, so the caller picks the key by
				// count. For example, in Spanish " MINUTES" gives " MINUTOS", and the number 5
				// followed by that value reads "5 MINUTOS".
				stringList.Add(" SECOND"," SECOND");
				stringList.Add(" SECONDS"," SECONDS");
				stringList.Add(" MINUTE"," MINUTE");
				stringList.Add(" MINUTES"," MINUTES");
				stringList.Add(" HOUR"," HOUR");
				stringList.Add(" HOURS"," HOURS");
				stringList.Add(" FOR GIFT!"," FOR GIFT!");
			// Ends the English case. The ifs below still run, but none matches English or Unknown,
			// so the table keeps exactly the English entries.
			break;
		}

		// These are separate ifs, not more switch cases, and each compares lang once. Because the
		// switch added nothing for these languages, the table is still empty when the matching
		// block starts adding.
		if (lang==SystemLanguage.Spanish){
			stringList.Add("YES","SI");
			stringList.Add("NO","NO");
			stringList.Add("START","EMPEZAR");
			stringList.Add("SETTINGS","AJUSTES");
			// Two keys may share a value, as SETTINGS and OPTIONS do here, so the table cannot be
			// inverted to recover a key from displayed text.
			stringList.Add("OPTIONS","AJUSTES");
			stringList.Add("PURCHASE TIP","Remover la publicidad!");
			stringList.Add("Purchase any character to remove all the advertising","Puedes remover toda la publicidad si comprar cualquier personaje especial");
			stringList.Add("Play on landscape mode!","Jugar en modo paisaje!");
			stringList.Add("Rotate your device to play on Landscape mode","Puedes rotacionar su dispositivo para jugar en modo paisaje");
			stringList.Add("GET WATER!","COGE EL AGUA!");
			stringList.Add("SWIPE TO MOVE!","DESLICE PARA MOVERSE");
			stringList.Add("SWIPE TO JUMP!","SWIPE TO JUMP!");
			stringList.Add("GET UP!","LEVANTAR");
			stringList.Add("GIVE UP","DESISTIR");
			stringList.Add("You have no extra lives","No hay vidas extras");
			stringList.Add("Do you want to watch a video to get up?","Quieres ver un video para levantarse");
			stringList.Add("RECORD","GRABAR");
			stringList.Add("STOP","PARAR");
			stringList.Add("COMMUNITY","COMUNIDAD");
			stringList.Add("SIGN IN FIRST!","NECESITAS REGISTRARSE!");
			stringList.Add("Go to the options menu and press the Sign In button","Presiona el boton 'Iniciar Play Games' en el menú de opciones");
			stringList.Add("SIGN IN PLAY GAMES","INICIAR PLAY GAMES");
			stringList.Add("SIGN OUT PLAY GAMES","DESCONECTAR PLAY GAMES");
			stringList.Add("REVIEW THIS GAME","EVALUAR EL JUEGO");
			stringList.Add("AUDIO","AUDIO");
			stringList.Add("MUSIC","MUSICA");
			stringList.Add("ALERTS","ALERTAS");
			stringList.Add("RESTORE PURCHASES","RESTAURAR COMPRAS");
			stringList.Add("DEVELOPED BY:","DESARROLLADO POR:");
			stringList.Add(" FREE COINS!"," MONEDAS GRATIS!");
			stringList.Add("BEST: ","MEJOR: ");
			stringList.Add("TIME","TIEMPO");
			stringList.Add("ROULETTE TIME!","HORA DE RULETA!");
			// Here the empty key carries a word with its own trailing space, so placing it before
			// other text needs no extra separator.
			stringList.Add("","FALTAN ");
			stringList.Add(" COINS TO GO!"," MONEDAS");
			stringList.Add(" UNLOCKED!"," DESBLOQUEADO!");
			stringList.Add("RATE THE GAME!","LE GUSTA EL JUEGO?");
			stringList.Add("FOLLOW US!","SIGANOS!");
			stringList.Add("Rate the game to help us make it better!","Revisa el juego!");
			stringList.Add("Do you like this game?","Le gusta el juego?");
			stringList.Add("Review it in the app store!","Revisalo en Google Play!");
			stringList.Add("Do you want to visit our Facebook page?","Quieres visitar nuestra página en Facebook?");
			stringList.Add("Are you sure you want to visit his Facebook page?","Estás cierto que quieres visitar el Facebook?");
			stringList.Add("I ran ","Corri ");
			stringList.Add(" and unlocked "," y abri ");
			stringList.Add(" on #RetroRunners X2"," en #RetroRunners X2");
			stringList.Add("Here's your gift!","Aqui está tu regalo!");
			stringList.Add("Free gift for you!","Un regalito para usted!");
			stringList.Add(" SECOND"," SEGUNDO");
			stringList.Add(" SECONDS"," SEGUNDOS");
			stringList.Add(" MINUTE"," MINUTO");
			stringList.Add(" MINUTES"," MINUTOS");
			stringList.Add(" HOUR"," HORA");
			stringList.Add(" HOURS"," HORAS");
			stringList.Add(" FOR GIFT!"," PARA EL REGALO!");
		}

		// There is no per-key fallback to English, so any key a caller looks up must be defined in
		// this block as well.
		if (lang==SystemLanguage.Portuguese){
			stringList.Add("YES","SIM");
			stringList.Add("NO","NÂO");
			stringList.Add("START","INICIAR");
			stringList.Add("SETTINGS","AJUSTES");
			stringList.Add("OPTIONS","AJUSTES");
			stringList.Add("PURCHASE TIP","DICA DE COMPRA");
			stringList.Add("Purchase any character to remove all the advertising","Compre qualquer personagem especial para remover a publicidade");
			stringList.Add("Play on landscape mode!","Jogue em modo paisagem!");
			stringList.Add("Rotate your device to play on Landscape mode","Rotacione seu aparelho para mudar a orientação da tela");
			stringList.Add("GET WATER!","PEGUE AGUA!");
			stringList.Add("SWIPE TO MOVE!","DESLIZE PARA MOVER");
			stringList.Add("SWIPE TO JUMP!","DESLIZE PARA PULAR!");
			stringList.Add("GET UP!","LEVANTAR");
			stringList.Add("GIVE UP","DESISTIR");
			stringList.Add("You have no extra lives","Você não tem mais vidas");
			stringList.Add("Do you want to watch a video to get up?","Quer ver um vídeo para levantar?");
			stringList.Add("RECORD","GRAVAR");
			stringList.Add("STOP","PARAR");
			stringList.Add("COMMUNITY","COMUNIDADE");
			stringList.Add("SIGN IN FIRST!","FAÇA LOGIN ANTES!");
			stringList.Add("Go to the options menu and press the Sign In button","Vá ao menu de Opções e pressione o botão 'Entrar no Play Games'");
			stringList.Add("SIGN IN PLAY GAMES","ENTRAR NO PLAY GAMES");
			stringList.Add("SIGN OUT PLAY GAMES","SAIR DO PLAY GAMES");
			stringList.Add("REVIEW THIS GAME","AVALIAR O JOGO");
			stringList.Add("AUDIO","AUDIO");
			stringList.Add("MUSIC","MUSICA");
			stringList.Add("ALERTS","ALERTAS");
			stringList.Add("RESTORE PURCHASES","RESTAURAR COMPRAS");
			stringList.Add("DEVELOPED BY:","DESENVOLVIDO POR:");
			stringList.Add(" FREE COINS!"," MOEDAS GRATIS!");
			stringList.Add("BEST: ","MELHOR: ");
			stringList.Add("TIME","TEMPO");
			stringList.Add("ROULETTE TIME!","HORA DA ROLETA!");
			stringList.Add("","FALTAM ");
			stringList.Add(" COINS TO GO!"," MOEDAS");
			stringList.Add(" UNLOCKED!"," DESBLOQUEADO!");
			stringList.Add("RATE THE GAME!","GOSTA DO JOGO?");
			stringList.Add("FOLLOW US!","SIGA-NOS!");
			stringList.Add("Rate the game to help us make it better!","Avalie o jogo para nos ajudar a deixá-lo melhor ainda!");
			stringList.Add("Do you like this game?","Você gostou do jogo?");
			stringList.Add("Review it in the app store!","Avalie o jogo no Google Play!");
			stringList.Add("Do you want to visit our Facebook page?","Você quer visitar nossa página do Facebook?");
			stringList.Add("Are you sure you want to visit his Facebook page?","Você tem certeza que quer visitar o Facebook dele?");
			stringList.Add("I ran ","Eu corri ");
			stringList.Add(" and unlocked "," e desbloqueei ");
			stringList.Add(" on #RetroRunners X2"," no #RetroRunners X2");
			stringList.Add("Here's your gift!","Aqui está seu presente!");
			stringList.Add("Free gift for you!","Presente para você!");
			stringList.Add(" SECOND"," SEGUNDO");
			stringList.Add(" SECONDS"," SEGUNDOS");
			stringList.Add(" MINUTE"," MINUTO");
			stringList.Add(" MINUTES"," MINUTOS");
			stringList.Add(" HOUR"," HORA");
			stringList.Add(" HOURS"," HORAS");
			stringList.Add(" FOR GIFT!"," PARA O PRESENTE!");
		}

		// Entries are never merged across languages. A key left out here makes lookups of it fail
		// only while French is loaded.
		if (lang==SystemLanguage.French){
			stringList.Add("YES","OUI");
			stringList.Add("NO","NON");
			stringList.Add("START","DEBUT");
			stringList.Add("SETTINGS","PARAMETRES");
			stringList.Add("OPTIONS","OPTIONS");
			stringList.Add("PURCHASE TIP","CONSEIL D'ACHAT");
			stringList.Add("Purchase any character to remove all the advertising","Achetez un caractère spécial à supprimer toute la publicité");
			stringList.Add("Play on landscape mode!","Jouer en mode Paysage!");
			stringList.Add("Rotate your device to play on Landscape mode","Tournez votre appareil pour jouer en mode Paysage");
			stringList.Add("GET WATER!","BUVEZ DE L'EAU!");
			stringList.Add("SWIPE TO MOVE!","SWIPE PARA MOTEUR!");
			stringList.Add("SWIPE TO JUMP!","SWIPE PARA SAUTER!");
			stringList.Add("GET UP!","SE LEVER!");
			stringList.Add("GIVE UP","ABANDONNER");
			stringList.Add("You have no extra lives","Vous avez pas de vies");
			stringList.Add("Do you want to watch a video to get up?","Voulez-vous regarder une vidéo de se lever?");
			stringList.Add("RECORD","RECORD");
			stringList.Add("STOP","STOP");
			stringList.Add("COMMUNITY","COMMUNAUTE");
			stringList.Add("SIGN IN FIRST!","VOUS DEVEZ VOUS IDENTIFIER!");
			stringList.Add("Go to the options menu and press the Sign In button","Allez dans le menu des options et appuyez sur le bouton Connexion");
			stringList.Add("SIGN IN PLAY GAMES","CONNEXION PLAY GAMES");
			stringList.Add("SIGN OUT PLAY GAMES","DECONNEXION PLAY GAMES");
			stringList.Add("REVIEW THIS GAME","NOTER CE JEU");
			stringList.Add("AUDIO","AUDIO");
			stringList.Add("MUSIC","MUSIQUE");
			stringList.Add("ALERTS","ALERTES");
			stringList.Add("RESTORE PURCHASES","RESTAURER ACHATS");
			stringList.Add("DEVELOPED BY:","DEVELOPPE PAR:");
			stringList.Add(" FREE COINS!"," PIECES GRATUITES!");
			stringList.Add("BEST: ","MEILLEUR: ");
			stringList.Add("TIME","TEMPS");
			stringList.Add("ROULETTE TIME!","ROULETTE TEMPS!");
			stringList.Add("","MANQUANT");
			stringList.Add(" COINS TO GO!"," PIECES!");
			stringList.Add(" UNLOCKED!"," DEBLOQUE!");
			stringList.Add("RATE THE GAME!","AIMEZ-VOUS CE JEU?");
			stringList.Add("FOLLOW US!","SUIVEZ-NOUS!");
			stringList.Add("Rate the game to help us make it better!","Noter le jeu!");
			stringList.Add("Do you like this game?","AIMEZ-VOUS LE JEU?");
			stringList.Add("Review it in the app store!","Commenter sur Google Play!");
			stringList.Add("Do you want to visit our Facebook page?","Voulez-vous visiter notre page Facebook?");
			stringList.Add("Are you sure you want to visit his Facebook page?","Etes-vous sûr que vous voulez visiter sa page Facebook?");
			stringList.Add("I ran ","Je courus ");
			stringList.Add(" and unlocked "," et debloque ");
			stringList.Add(" on #RetroRunners X2"," dans le #RetroRunners X2");
			stringList.Add("Here's your gift!","Voici votre cadeau!");
			stringList.Add("Free gift for you!","Cadeau gratuit pour vous!");
			stringList.Add(" SECOND"," SECOND");
			stringList.Add(" SECONDS"," SECONDES");
			stringList.Add(" MINUTE"," MINUTE");
			stringList.Add(" MINUTES"," MINUTES");
			stringList.Add(" HOUR"," HEURE");
			stringList.Add(" HOURS"," HEURES");
			stringList.Add(" FOR GIFT!"," POUR CADEAU!");
		}

		// Only the values are translated. The keys stay exactly as in the English block, because
		// callers look up by the English text whatever language is loaded.
		if (lang==SystemLanguage.Italian){
			stringList.Add("YES","SI");
			stringList.Add("NO","NO");
			stringList.Add("START","INIZIA");
			stringList.Add("SETTINGS","IMPOSTAZIONI");
			stringList.Add("OPTIONS","OPZIONI");
			stringList.Add("PURCHASE TIP","PROPOSTA DI ACQUISTO");
			stringList.Add("Purchase any character to remove all the advertising","Acquistare qualsiasi personaggio speciale per rimuovere tutta la pubblicità");
			stringList.Add("Play on landscape mode!","Gioca in modalità Orizzontale!");
			stringList.Add("Rotate your device to play on Landscape mode","Ruota il dispositivo per giocare in modalità Orizzontale");
			stringList.Add("GET WATER!","BERE ACQUA!");
			stringList.Add("SWIPE TO MOVE!","SWIPE PER CONTROLLARE!");
			stringList.Add("SWIPE TO JUMP!","SWIPE PER SALTARE!");
			stringList.Add("GET UP!","ALZATI!");
			stringList.Add("GIVE UP","DESISTERE");
			stringList.Add("You have no extra lives","You have no extra lives");
			stringList.Add("Do you want to watch a video to get up?","Do you want to watch a video to get up?");
			stringList.Add("RECORD","RECORD");
			stringList.Add("STOP","STOP");
			stringList.Add("COMMUNITY","COMUNITA");
			stringList.Add("SIGN IN FIRST!","Sign In!");
			stringList.Add("Go to the options menu and press the Sign In button","Vai al menu delle opzioni e premere il pulsante Sign In");
			stringList.Add("SIGN IN PLAY GAMES","SIGN IN PLAY GAMES");
			stringList.Add("SIGN OUT PLAY GAMES","SIGN OUT PLAY GAMES");
			stringList.Add("REVIEW THIS GAME","COMMENTA QUESTO GIOCO");
			stringList.Add("AUDIO","AUDIO");
			stringList.Add("MUSIC","MUSICA");
			stringList.Add("ALERTS","AVVISI");
			stringList.Add("RESTORE PURCHASES","RIPRISTINARI GLI ACQUISTI");
			stringList.Add("DEVELOPED BY:","SVILUPPADO DA:");
			stringList.Add(" FREE COINS!"," MONETE GRATIS!");
			stringList.Add("BEST: ","MIGLIORE: ");
			stringList.Add("TIME","TEMPO");
			stringList.Add("ROULETTE TIME!","ROULETTE!");
			stringList.Add("","MANCANO");
			stringList.Add(" COINS TO GO!"," MONETE!");
			stringList.Add(" UNLOCKED!"," SBLOCCATO!");
			stringList.Add("RATE THE GAME!","TI PIACE IL GIOCO?");
			stringList.Add("FOLLOW US!","SEGUICI!");
			stringList.Add("Rate the game to help us make it better!","Rivedere il gioco");
			stringList.Add("Do you like this game?","Ti piaci il gioco?");
			stringList.Add("Review it in the app store!","Rivedere in Google Play!");
			stringList.Add("Do you want to visit our Facebook page?","Volete visitare la nostra pagina di Facebook?");
			stringList.Add("Are you sure you want to visit his Facebook page?","Sei sicuro di voler visitare la nostra pagina di Facebook?");
			stringList.Add("I ran ","Ho corso ");
			stringList.Add(" and unlocked "," e sbloccato ");
			stringList.Add(" on #RetroRunners X2"," in #RetroRunners X2");
			stringList.Add("Here's your gift!","Ecco il tuo regalo!");
			stringList.Add("Free gift for you!","Regalo per te!");
			stringList.Add(" SECOND"," SECONDO");
			stringList.Add(" SECONDS"," SECONDI");
			stringList.Add(" MINUTE"," MINUTO");
			stringList.Add(" MINUTES"," MINUTI");
			stringList.Add(" HOUR"," ORA");
			stringList.Add(" HOURS"," ORE");
			stringList.Add(" FOR GIFT!"," PER REGALO!");
		}

		// Reached for a Japanese device or a direct SetLanguage(SystemLanguage.Japanese) call. The
		// keys are still the English texts, so caller code is identical for every language.
		if (lang==SystemLanguage.Japanese){
			stringList.Add("YES","はい");
			stringList.Add("NO","いいえ");
			stringList.Add("START","スタート");
			stringList.Add("SETTINGS","設定");
			stringList.Add("OPTIONS","オプション");
			stringList.Add("PURCHASE TIP","ゲーム購入時のポイント");
			stringList.Add("Purchase any character to remove all the advertising","キャラクターをどれでも買えば、広告が消えます。");
			stringList.Add("Play on landscape mode!","ランドスケープモードでプレイ");
			stringList.Add("Rotate your device to play on Landscape mode","ランドスケープモードでプレイするには、デバイスを回転してください。");
			stringList.Add("GET WATER!","水をのむ");
			stringList.Add("SWIPE TO MOVE!","スワイプで移動");
			stringList.Add("SWIPE TO JUMP!","スワイプで移動");
			stringList.Add("GET UP!","立つ");
			stringList.Add("GIVE UP","あきらめる");
			stringList.Add("You have no extra lives","You have no extra lives");
			stringList.Add("Do you want to watch a video to get up?","Do you want to watch a video to get up?");
			stringList.Add("RECORD","録画");
			stringList.Add("STOP","止める");
			stringList.Add("COMMUNITY","コミュニティ");
			stringList.Add("SIGN IN FIRST!","先にログインしてください。");
			stringList.Add("Go to the options menu and press the Sign In button","オプションメニューへ行き、サインインを押してください。");
			stringList.Add("SIGN IN PLAY GAMES","ゲームプレイにサインイン");
			stringList.Add("SIGN OUT PLAY GAMES","ゲームプレイにサインアウト");
			stringList.Add("REVIEW THIS GAME","ゲームを評価する");
			stringList.Add("AUDIO","サウンド");
			stringList.Add("MUSIC","音楽");
			stringList.Add("ALERTS","お知らせ");
			stringList.Add("RESTORE PURCHASES","購入品を復元");
			stringList.Add("DEVELOPED BY:","ゲーム開発者:");
			stringList.Add(" FREE COINS!"," 無料コイン");
			stringList.Add("BEST: ","最高 ");
			stringList.Add("TIME","タイム");
			stringList.Add("ROULETTE TIME!","ルーレットタイム!");
			stringList.Add("","のこり");
			stringList.Add(" COINS TO GO!"," コイン");
			stringList.Add(" UNLOCKED!"," アンロック");
			stringList.Add("RATE THE GAME!","このゲームを気に入って頂けましたか?");
			stringList.Add("FOLLOW US!","フォローしてね!");
			stringList.Add("Rate the game to help us make it better!","より良いゲーム作りのため、ゲームの評価をお願いいたします。");
			stringList.Add("Do you like this game?","このゲームを気に入って頂けましたか?");
			stringList.Add("Review it in the app store!","レビューを書いて評価してください。");
			stringList.Add("Do you want to visit our Facebook page?","Facebookページへ行く");
			stringList.Add("Are you sure you want to visit his Facebook page?","かれのFacebookページへ行きますか？");
			stringList.Add("I ran ","走り、 ");
			stringList.Add(" and unlocked "," 人キャラクターをアンロック しました。 ");
			stringList.Add(" on #RetroRunners X2"," #RetroRunners X2");
			stringList.Add("Here's your gift!","フリーギフトゲット!");
			stringList.Add("Free gift for you!","あなたへギフトをプレゼント!");
			// The singular and plural unit keys map to the same value here, so choosing " SECOND"
			// or " SECONDS" by count makes no visible difference in this language.
			stringList.Add(" SECOND"," 秒");
			stringList.Add(" SECONDS"," 秒");
			stringList.Add(" MINUTE"," 分");
			stringList.Add(" MINUTES"," 分");
			stringList.Add(" HOUR"," 時間");
			stringList.Add(" HOURS"," 時間");
			stringList.Add(" FOR GIFT!"," プレゼントまであと");
		}

		// This is the last branch. A language added after it needs its own block with every key,
		// plus an entry in DetectLanguage's list, to be reachable from the device setting.
		if (lang==SystemLanguage.Dutch){
			stringList.Add("YES","JA");
			stringList.Add("NO","NEE");
			stringList.Add("START","BEGIN");
			stringList.Add("SETTINGS","INSTELLINGEN");
			stringList.Add("OPTIONS","OPTIES");
			stringList.Add("PURCHASE TIP","PURCHASE TIP");
			stringList.Add("Purchase any character to remove all the advertising","Purchase any skilled character to remove all the advertising");
			stringList.Add("Play on landscape mode!","Play on landscape mode!");
			stringList.Add("Rotate your device to play on Landscape mode","Rotate your device to play on Landscape mode");
			stringList.Add("GET WATER!","KRIJG WATER!");
			stringList.Add("SWIPE TO MOVE!","WIP UW VINGER TE BEWEGEN!");
			stringList.Add("SWIPE TO JUMP!","WIP UW VINGER TE OVERSLAAN!");
			stringList.Add("GET UP!","OPSTAAN!");
			stringList.Add("GIVE UP","OPGEVEN");
			stringList.Add("You have no extra lives","You have no extra lives");
			stringList.Add("Do you want to watch a video to get up?","Do you want to watch a video to get up?");
			stringList.Add("RECORD","RECORD");
			stringList.Add("STOP","STOP");
			stringList.Add("COMMUNITY","GEMEENSCHAP");
			stringList.Add("SIGN IN FIRST!","JE MOET INLOGGEN!");
			stringList.Add("Go to the options menu and press the Sign In button","Ga naar Opties en druk op Inloggen");
			stringList.Add("SIGN IN PLAY GAMES","INLOGGEN PLAY GAMES");
			stringList.Add("SIGN OUT PLAY GAMES","UITLOGGEN PLAY GAMES");
			stringList.Add("REVIEW THIS GAME","BEOORDEEL DIT SPEL!");
			stringList.Add("AUDIO","AUDIO");
			stringList.Add("MUSIC","MUZIEK");
			stringList.Add("ALERTS","NOTIFICATIES");
			stringList.Add("RESTORE PURCHASES","RESTORE AANKOPEN");
			stringList.Add("DEVELOPED BY:","DEVELOPER DOOR:");
			stringList.Add(" FREE COINS!"," GRATIS MUNTEN!");
			stringList.Add("BEST: ","BESTE: ");
			stringList.Add("TIME","TIJD");
			stringList.Add("ROULETTE TIME!","ROULETTE TIJD!");
			stringList.Add("","NOG ");
			stringList.Add(" COINS TO GO!"," MUNTEN!");
			stringList.Add(" UNLOCKED!"," UNLOCKED!");
			stringList.Add("RATE THE GAME!","RATE THE GAME!");
			stringList.Add("FOLLOW US!","VOLG ONS!");
			stringList.Add("Rate the game to help us make it better!","Beoordeel het spel");
			stringList.Add("Do you like this game?","Vind je het spel leuk?");
			stringList.Add("Review it in the app store!","Rate het in de Google Play!");
			stringList.Add("Do you want to visit our Facebook page?","Wil je onze Facebook pagina bezoeken?");
			stringList.Add("Are you sure you want to visit his Facebook page?","Wilt u naar de Facebook-pagina van Bram bezoeken?");
			stringList.Add("I ran ","Ik rende ");
			stringList.Add(" and unlocked "," ontgrendeld ");
			stringList.Add(" on #RetroRunners X2"," op #RetroRunners X2");
			stringList.Add("Here's your gift!","Hier is uw gift!");
			stringList.Add("Free gift for you!","Gratis gift voor u!");
			stringList.Add(" SECOND"," SECONDE");
			stringList.Add(" SECONDS"," SECONDEN");
			stringList.Add(" MINUTE"," MINUUT");
			stringList.Add(" MINUTES"," MINUTEN");
			// " HOUR" and " HOURS" both give " UUR", so, as in the Japanese block, picking the key
			// by count yields the same text here.
			stringList.Add(" HOUR"," UUR");
			stringList.Add(" HOURS"," UUR");
			stringList.Add(" FOR GIFT!"," VOOR HET GIFT!");
		}
	}

}
