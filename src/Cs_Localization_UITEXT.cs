/*
 * Maps a numeric text index to a display string in the language named by
 * UserInfo.m_szUserLanguage, which LocalizationManager.SetLanguage fills in. GetGameText first
 * picks one table by comparing that name, then switches on the index inside it.
 * UI_Localization_UITEXT.SetText is one caller, and it places the result in a UI Text. All tables
 * share one numbering, so a number means the same label or prompt in every language. A string
 * added under a new number has to go into each table, or that language shows nothing for it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The lookup is static, so callers reach it through the class name and do not need an instance of
/// this component.
/// </summary>
public class Cs_Localization_UITEXT : MonoBehaviour {
	public int m_iTextIndex;
	
	//GameText 얻어오자
	//매개변수를 스트링 일정 수 까지 만들어주자
	public static string GetGameText(int m_iTextIndex, string value01, string value02, string value03)
	{
		// Stays empty when the chosen table has no case for the index, such as 0, a negative
		// number, anything above 32, or 26 in a non-Korean table. SetText then blanks the label
		// instead of keeping its old text.
		string szGameText = string.Empty;
		// Names are compared with ordinal, case-sensitive equality in this order, and the first
		// match wins. A null name, or one without a table such as a system language not listed
		// here, skips every branch and lands in the English table at the end.
		if(UserInfo.m_szUserLanguage == "Korean")
		{
			// Korean table, the only one with a case for 26. Its index 3 is the English word, the
			// same as in the Portuguese table.
			switch(m_iTextIndex)
			{
			// Index 1 names a clothing set, and most tables append the English word SET to it.
			// Index 2 is the English phrase My Little Star in every table except Korean and
			// Japanese, which write it in their own script.
			case 1:
				szGameText = "학교종이땡땡땡 SET";	 //Korean
				break;
			case 2:
				szGameText = "마이리틀스타";
				break;
			case 3:
				szGameText = "Name";
				break;
			case 4:
				// A \n inside a literal starts a new line in the Text component. Breaks are placed
				// per language, so the same index can run to a different number of lines, e.g.
				// index 4 has two lines here but one in the traditional Chinese table.
				szGameText = "저장 후 스튜디오로\n이동하시겠습니까?";
				break;
			case 5:
				szGameText = "저장하고 이동";
				break;
			case 6:
				szGameText = "저장하지 않고 이동";
				break;
			case 7:
				szGameText = "저장 슬롯이 꽉 찼습니다\n슬롯을 추가하고\n저장하시겠습니까?";  //Korean
				break;
			case 8:
				// 8 and 9 hold yes and no labels, 11 an OK or confirm label and 13 a cancel label,
				// in the same slots in every table.
				szGameText = "예";
				break;
			case 9:
				szGameText = "아니오";
				break;
			case 10:
				// 10 is a plain notice that no slot is free, while 7 says the same and asks
				// whether to add a slot before saving.
				szGameText = "더이상 빈 슬롯이 없습니다"; //Korean
				break;
			case 11:
				szGameText = "확인";
				break;
			case 12:
				szGameText = "캐릭터를 불러오시겠습니까?";
				break;
			case 13:
				szGameText = "취소";
				break;
			case 14:
				// 14, 16 and 24 ask the user to confirm deleting, resetting and overwriting a
				// character.
				szGameText = "캐릭터를 삭제하시겠습니까?";
				break;
			case 15:
				szGameText = "캐릭터 슬롯을 추가하시겠습니까?";
				break;
			case 16:
				szGameText = "현재 캐릭터를 초기화하시겠습니까?";
				break;
			case 17:
				// 17 asks whether to watch an ad to obtain something, while 28 and 29 name video
				// ad types and 31 names a banner ad.
				szGameText = "광고를 보고 획득하시겠습니까?";
				break;
			case 18:
				szGameText = "패키지아이템을 구매하시겠습니까?";
				break;
			case 19:
				szGameText = "업데이트 준비중입니다";
				break;
			case 20:
				szGameText = "게임을 종료하시겠습니까?";
				break;
			case 21:
				szGameText = "구매완료"; //Korean
				break;
			case 22:
				szGameText = "아이템을 구매하시겠습니까?";
				break;
			case 23:
				szGameText = "새로운 아이템 획득!!";
				break;
			case 24:
				szGameText = "캐릭터를 덮어쓰시겠습니까?";
				break;
			case 25:
				szGameText = "보유중인 아이템 획득";
				break;
			case 26:
				szGameText = "받기";
				break;
			case 27:
				// In every other table, 27 to 32 come right after the gap at 26, so their numbers
				// still line up across all languages.
				szGameText = "-제거대상-";   
				break;
			case 28:
				szGameText = "아이템 잠금 해제 영상 광고";   
				break;
			case 29:
				szGameText = "캐릭터 슬롯 추가 영상 광고"; 
				break;
			case 30:
				szGameText = "(신규 아이템에도 영구적으로 적용)"; 
				break;
			case 31:
				szGameText = "화면 상단의 배너 광고"; 
				break;
			case 32:
				// 32 carries the same meaning as 22 in most tables, and in the English and
				// Japanese tables the two literals are identical.
				szGameText = "이 상품을 구매하시겠습니까?"; 
				break;
			}
		}
		else if(UserInfo.m_szUserLanguage == "Japanese")
		{
			// Japanese table. From here down to the English table there is no case 26, so that
			// index comes back empty in every language but Korean.
			switch(m_iTextIndex)
			{
			case 1:
				szGameText = "かわいい制服セット";
				break;
			case 2:
				szGameText = "マイ·リトル·スター";
				break;
			case 3:
				szGameText = "キャラ名";
				break;
			case 4:
				szGameText = "保存してスタジオに\n移動しますか?";
				break;
			case 5:
				szGameText = "保存して移動";
				break;
			case 6:
				szGameText = "保存せずに移動";
				break;
			case 7:
				szGameText = "保存スロットがいっぱいです\nスロットを追加して\n保存しますか？";
				break;
			case 8:
				szGameText = "はい";
				break;
			case 9:
				szGameText = "いいえ";
				break;
			case 10:
				szGameText = "キャラのスロットがいっぱいです。";
				break;
			case 11:
				szGameText = "OK";
				break;
			case 12:
				szGameText = "キャラクターをロードしますか？";
				break;
			case 13:
				szGameText = "キャンセル";
				break;
			case 14:
				szGameText = "キャラクターを削除しますか？";
				break;
			case 15:
				szGameText = "キャラクタースロットを追加しますか？";
				break;
			case 16:
				szGameText = "現在のキャラクターを初期化しますか？";
				break;
			case 17:
				szGameText = "広告を見て取得しますか？";
				break;
			case 18:
				szGameText = "パッケージアイテムを購入しますか？";
				break;
			case 19:
				szGameText = "アップデート準備中です";
				break;
			case 20:
				szGameText = "ゲームを終了しますか？";
				break;
			case 21:
				szGameText = "売り切れ";
				break;
			case 22:
				szGameText = "この商品を購入しますか？";
				break;
			case 23:
				szGameText = "新商品！！";
				break;
			case 24:
				szGameText = "上書きしますか？";
				break;
			case 25:
				szGameText = "この商品はすでに入手済みです";
				break;
			case 27:
				szGameText = "-除去の対象-";   
				break;
			case 28:
				szGameText = "「アイテムのロック解除」動画広告";   
				break;
			case 29:
				szGameText = "「新しいキャラクタースロット」動画広告"; 
				break;
			case 30:
				szGameText = "(新規アイテムも永久的に適用)"; 
				break;
			case 31:
				szGameText = "画面上部のバナー広告"; 
				break;
			case 32:
				szGameText = "この商品を購入しますか？"; 
				break;
			}
			
		}
		else if(UserInfo.m_szUserLanguage == "Portuguese")
		{
			// Portuguese table. Its name matches what Unity's SystemLanguage reports for that
			// language, so a device set to it reaches here with selection index 0.
			switch(m_iTextIndex)
			{
			case 1:
				szGameText = "Uniforme escolar SET";
				break;
			case 2:
				szGameText = "My Little Star";
				break;
			case 3:
				szGameText = "Name";
				break;
			case 4:
				szGameText = "Você quer salvar\nantes de ir ao estúdio?";
				break;
			case 5:
				szGameText = "Mova-se depois de salvar";
				break;
			case 6:
				szGameText = "Mova sem salvar";
				break;
			case 7:
				szGameText = "Slot está cheio\nVocê quer adicionar um novo espaço?";
				break;
			case 8:
				szGameText = "Sim";
				break;
			case 9:
				szGameText = "não";
				break;
			case 10:
				szGameText = "Não há slot vazio";
				break;
			case 11:
				szGameText = "OK";
				break;
			case 12:
				szGameText = "Você gostaria de\ncarregar o personagem?";
				break;
			case 13:
				szGameText = "Cancelar";
				break;
			case 14:
				szGameText = "Você quer apagar o personagem?";
				break;
			case 15:
				szGameText = "Você quer adicionar\num slot de personagem?";
				break;
			case 16:
				szGameText = "Você quer inicializar o\npersonagem atual?";
				break;
			case 17:
				szGameText = "Você gostaria de ver\no anúncio e obtê-lo?";
				break;
			case 18:
				szGameText = "Você quer comprar itens de pacote?";
				break;
			case 19:
				szGameText = "Preparando para atualização";
				break;
			case 20:
				szGameText = "Você quer sair do jogo?";
				break;
			case 21:
				// 21 is a short status label rather than a question, so it carries no \n in any
				// table.
				szGameText = "Esgotado";  
				break;
			case 22:
				szGameText = "Você quer comprar este item?";
				break;
			case 23:
				szGameText = "Novo item!!";
				break;
			case 24:
				szGameText = "Você quer sobrescrever o personagem?";
				break;
			case 25:
				szGameText = "Este item já foi obtido";
				break;
			case 27:
				szGameText = "-Alvo da remoção-";   
				break;
			case 28:
				// \" escapes a double quote inside the literal, and the quotes show in the label
				// around the quoted phrase.
				szGameText = "\"Item unlock\" video ad";   
				break;
			case 29:
				szGameText = "\"New Character slot\" video ad"; 
				break;
			case 30:
				szGameText = "(Permanentemente aplicado a novos itens)"; 
				break;
			case 31:
				szGameText = "Anúncio em banner na parte superior da tela"; 
				break;
			case 32:
				szGameText = "Você quer comprar este item?"; 
				break;
			}
			
		}
		else if(UserInfo.m_szUserLanguage == "ChineseTraditional")
		{
			// Traditional Chinese table. The plain name Chinese, which Unity's SystemLanguage can
			// also report, matches neither Chinese branch and falls through to English.
			switch(m_iTextIndex)
			{
			case 1:
				szGameText = "校服 SET";
				break;
			case 2:
				szGameText = "My Little Star";
				break;
			case 3:
				szGameText = "名稱";
				break;
			case 4:
				// This prompt is a single line with no \n, unlike the matching entry in most
				// tables.
				szGameText = "您想去工作室之前要保存嗎？";
				break;
			case 5:
				szGameText = "保存後移動";
				break;
			case 6:
				szGameText = "移動而不保存";
				break;
			case 7:
				szGameText = "插槽已滿\n添加新插槽後要保存嗎？";
				break;
			case 8:
				szGameText = "是";
				break;
			case 9:
				szGameText = "沒有";
				break;
			case 10:
				szGameText = "插槽已滿";
				break;
			case 11:
				szGameText = "OK";
				break;
			case 12:
				szGameText = "您想加載角色嗎？";
				break;
			case 13:
				szGameText = "取消";
				break;
			case 14:
				szGameText = "您確定要刪除角色嗎？";
				break;
			case 15:
				szGameText = "要添加角色插槽嗎？";
				break;
			case 16:
				szGameText = "您想重置當前角色嗎？";
				break;
			case 17:
				szGameText = "您拿廣告拿到它嗎？";
				break;
			case 18:
				szGameText = "您想購買包裹物品嗎？";
				break;
			case 19:
				szGameText = "正在準備更新";
				break;
			case 20:
				szGameText = "您確定要退出遊戲嗎？";
				break;
			case 21:
				szGameText = "售罄";  
				break;
			case 22:
				szGameText = "您想買這個新道具嗎？";
				break;
			case 23:
				szGameText = "新道具!!";
				break;
			case 24:
				szGameText = "您想覆蓋這個角色嗎？";
				break;
			case 25:
				szGameText = "此道具已獲得";
				break;
			case 27:
				szGameText = "- 移除目標 -";   
				break;
			case 28:
				// The curly quotation marks here are ordinary characters in the literal and need
				// no escaping.
				szGameText = "“商品解鎖”視頻廣告";   
				break;
			case 29:
				szGameText = "“新角色廣告位”視頻廣告"; 
				break;
			case 30:
				szGameText = "(永久適用於新項目)"; 
				break;
			case 31:
				szGameText = "橫幅廣告位於屏幕頂部"; 
				break;
			case 32:
				szGameText = "你想買這個項目嗎？"; 
				break;
			}
			
		}
		else if(UserInfo.m_szUserLanguage == "ChineseSimplified")
		{
			// Simplified Chinese table, reached by the exact name ChineseSimplified, either from
			// LocalizationManager index 7 or from the device language.
			switch(m_iTextIndex)
			{
			case 1:
				szGameText = "校服套装";
				break;
			case 2:
				szGameText = "My Little Star";
				break;
			case 3:
				szGameText = "名字";
				break;
			case 4:
				szGameText = "您想储存角色以后\n去工作室吗？";
				break;
			case 5:
				szGameText = "保存角色后移动";
				break;
			case 6:
				szGameText = "不保存角色后移动";
				break;
			case 7:
				szGameText = "插槽已满了\n您想增加插槽以后\n储存角色吗？";
				break;
			case 8:
				szGameText = "是";
				break;
			case 9:
				szGameText = "没有";
				break;
			case 10:
				szGameText = "插槽已满了";
				break;
			case 11:
				szGameText = "确认";
				break;
			case 12:
				szGameText = "您想加载角色吗？";
				break;
			case 13:
				szGameText = "取消";
				break;
			case 14:
				szGameText = "您想删除角色吗";
				break;
			case 15:
				szGameText = "要添加角色插槽吗？";
				break;
			case 16:
				szGameText = "您想初始化现在你的角色吗？";
				break;
			case 17:
				szGameText = "您想看广告来获得它吗？";
				break;
			case 18:
				szGameText = "您想购买包裹物品吗？";
				break;
			case 19:
				szGameText = "正在更新中。。。";
				break;
			case 20:
				szGameText = "您要结束游戏吗？";
				break;
			case 21:
				szGameText = "卖光了";  
				break;
			case 22:
				szGameText = "您想买这个项目吗？";
				break;
			case 23:
				szGameText = "新道具！！";
				break;
			case 24:
				szGameText = "您想改写角色符么?";
				break;
			case 25:
				szGameText = "此道具已获得";
				break;
			case 27:
				szGameText = "- 移除目标 -";   
				break;
			case 28:
				// This entry escapes straight quotes, while the next one uses curly marks; both
				// render exactly as written.
				szGameText = "\"商品解锁\"视频广告";   
				break;
			case 29:
				szGameText = "“新角色广告位”视频广告"; 
				break;
			case 30:
				szGameText = "(永久适用于新项目)"; 
				break;
			case 31:
				szGameText = "横幅广告位于屏幕顶部"; 
				break;
			case 32:
				szGameText = "你想买这个项目吗？"; 
				break;
			}
			
		}
		else if(UserInfo.m_szUserLanguage == "Indonesian")
		{
			// Indonesian table, selected by index 5 in LocalizationManager or by a device that
			// reports Indonesian.
			switch(m_iTextIndex)
			{
			case 1:
				szGameText = "Seragam sekolah SET";
				break;
			case 2:
				szGameText = "My Little Star";
				break;
			case 3:
				szGameText = "Nama"; 
				break;
			case 4:
				// Indonesian prompts break with \n at different points than the English ones, so
				// the layout can differ per language even for the same index.
				szGameText = "Apakah Anda ingin menyimpan\nsebelum pergi ke studio?"; 
				break;
			case 5:
				szGameText = "Pindah setelah menyimpan"; 
				break;
			case 6:
				szGameText = "Bergerak tanpa menyimpan"; 
				break;
			case 7:
				szGameText = "Slot sudah penuh\nApakah Anda ingin menyimpan\nsetelah menambahkan slot baru?";
				break;
			case 8:
				szGameText = "Ya"; 
				break;
			case 9:
				szGameText = "tidak"; 
				break;
			case 10:
				szGameText = "Slot sudah penuh";
				break;
			case 11:
				szGameText = "OK";
				break;
			case 12:
				szGameText = "Apakah Anda ingin memuat karakter?";
				break;
			case 13:
				szGameText = "Batal";
				break;
			case 14:
				szGameText = "Anda yakin ingin menghapus karakter?";
				break;
			case 15:
				szGameText = "Apakah Anda ingin menambahkan\nslot karakter?";
				break;
			case 16:
				szGameText = "Apakah Anda ingin mengatur ulang\nkarakter saat ini?";
				break;
			case 17:
				szGameText = "Apakah Anda ingin melihat iklan\ndan memperoleh item?";
				break;
			case 18:
				szGameText = "Apakah Anda ingin membeli paket ini?";
				break;
			case 19:
				szGameText = "Ini akan diperbarui";
				break;
			case 20:
				szGameText = "Anda yakin ingin keluar dari game?";
				break;
			case 21:
				szGameText = "Habis terjual";
				break;
			case 22:
				szGameText = "Anda ingin membeli item ini?";
				break;
			case 23:
				szGameText = "Item baru!!";
				break;
			case 24:
				szGameText = "Apakah Anda ingin menimpa karakter?";
				break;
			case 25:
				szGameText = "Item ini sudah diperoleh";
				break;
			case 27:
				szGameText = "-Target penghapusan-";   
				break;
			case 28:
				// Single quotes need no escape in a C# string literal, so they appear in the label
				// unchanged.
				szGameText = "Iklan video 'Item unlock'";   
				break;
			case 29:
				szGameText = "Iklan video 'Slot Karakter Baru'"; 
				break;
			case 30:
				szGameText = "(Diterapkan secara permanen ke item baru)"; 
				break;
			case 31:
				szGameText = "Iklan spanduk di bagian atas layar"; 
				break;
			case 32:
				szGameText = "Anda ingin membeli barang ini?"; 
				break;
			}
		}
		else if(UserInfo.m_szUserLanguage == "Thai")
		{
			// Thai table, set by selection index 4 or by the device language.
			switch(m_iTextIndex)
			{
			case 1:
				szGameText = "ชุดนักเรียน SET";
				break;
			case 2:
				szGameText = "My Little Star";
				break;
			case 3:
				szGameText = "ชื่อ"; 
				break;
			case 4:
				szGameText = "คคุณต้องการที่จะบันทึ\nกก่อนที่จะไปสตูดิโอ?"; 
				break;
			case 5:
				szGameText = "ย้ายหลังจากบันทึก"; 
				break;
			case 6:
				szGameText = "ย้ายโดยไม่บันทึก"; 
				break;
			case 7:
				szGameText = "ช่องเสียบเต็ม\nคุณต้องการบันทึก\nหลังจากเพิ่มสล็อตใหม่หรือไม่?";
				break;
			case 8:
				szGameText = "ใช่"; 
				break;
			case 9:
				szGameText = "ไม่ใช่"; 
				break;
			case 10:
				szGameText = "ช่องเสียบเต็ม";
				break;
			case 11:
				szGameText = "ตกลง";
				break;
			case 12:
				szGameText = "คุณต้องการที่จะโหลดตัวละคร?";
				break;
			case 13:
				szGameText = "ยกเลิก";
				break;
			case 14:
				szGameText = "คุณแน่ใจหรือว่าต้องการลบตัวละคร?";
				break;
			case 15:
				szGameText = "คุณต้องการที่จะเพิ่มช่องตัวละคร?";
				break;
			case 16:
				szGameText = "คุณต้องการรีเซ็ตอักขระปัจจุบันหรือไม่?";
				break;
			case 17:
				szGameText = "คุณต้องการที่จะเห็นโฆษณาที่จะได้รับมัน?";
				break;
			case 18:
				szGameText = "คุณต้องการซื้อแพ็คเกจนี้หรือไม่?";
				break;
			case 19:
				szGameText = "กำลังเตรียมการอัปเดต";
				break;
			case 20:
				szGameText = "คุณแน่ใจหรือไม่ว่าต้องการออกจากเกม?";
				break;
			case 21:
				szGameText = "ขายหมดแล้ว"; 
				break;
			case 22:
				szGameText = "คุณต้องการซื้อสินค้านี้หรือไม่";
				break;
			case 23:
				szGameText = "ไอเท็มใหม่!!";
				break;
			case 24:
				szGameText = "คุณต้องการเขียนทับตัวละครหรือไม่?";
				break;
			case 25:
				szGameText = "ได้รับรายการนี้แล้ว";
				break;
			case 27:
				szGameText = "- รายการที่จะลบ -";   
				break;
			case 28:
				szGameText = "โฆษณาวิดีโอ \"ปลดล็อกรายการ\"";   
				break;
			case 29:
				szGameText = "โฆษณาวิดีโอ \"ช่องตัวละครใหม่\""; 
				break;
			case 30:
				szGameText = "(นำไปใช้กับรายการใหม่อย่างถาวร)"; 
				break;
			case 31:
				szGameText = "แบนเนอร์โฆษณาที่ด้านบนของหน้าจอ"; 
				break;
			case 32:
				szGameText = "คุณต้องการซื้อสินค้าชิ้นนี้หรือไม่"; 
				break;
			}
		}
		else if(UserInfo.m_szUserLanguage == "French")
		{
			// French table, selected by index 8 or by the device language.
			switch(m_iTextIndex)
			{
			case 1:
				szGameText = "Uniforme scolaire SET";
				break;
			case 2:
				szGameText = "My Little Star";
				break;
			case 3:
				szGameText = "Prénom"; 
				break;
			case 4:
				szGameText = "Voulez-vous enregistrer\navant de passer à studio?";
				break;
			case 5:
				szGameText = "Déplacer après la sauvegarde";
				break;
			case 6:
				szGameText = "Déplacer sans sauvegarder";
				break;
			case 7:
				szGameText = "La fente est pleine\nVoulez-vous sauvegarder\naprès avoir ajouté une nouvelle fente?";
				break;
			case 8:
				szGameText = "Oui";
				break;
			case 9:
				szGameText = "Non";
				break;
			case 10:
				szGameText = "La fente est pleine";
				break;
			case 11:
				szGameText = "OK";
				break;
			case 12:
				szGameText = "Voulez-vous charger le personnage?";
				break;
			case 13:
				szGameText = "Annuler";
				break;
			case 14:
				szGameText = "Êtes-vous sûr de vouloir\nsupprimer le personnage?";
				break;
			case 15:
				szGameText = "Voulez-vous ajouter\nun emplacement de personnage?";
				break;
			case 16:
				szGameText = "Voulez-vous réinitialiser\nle personnage actuel?";
				break;
			case 17:
				szGameText = "Voulez-vous voir\nl'annonce pour l'obtenir?";
				break;
			case 18:
				szGameText = "Voulez-vous acheter ce forfait?";
				break;
			case 19:
				szGameText = "Il va être mis à jour";
				break;
			case 20:
				szGameText = "Êtes-vous sûr de vouloir quitter le jeu?";
				break;
			case 21:
				szGameText = "Épuisé";
				break;
			case 22:
				szGameText = "Voulez-vous acheter cet article?";
				break;
			case 23:
				szGameText = "Nouvel article!!";
				break;
			case 24:
				szGameText = "Voulez-vous écraser le personnage?";
				break;
			case 25:
				szGameText = "Cet article est déjà obtenu";
				break;
			case 27:
				szGameText = "-Objectif de l'enlèvement-";   
				break;
			case 28:
				szGameText = "Annonce vidéo\"Élément débloqué\"";   
				break;
			case 29:
				szGameText = "Annonce vidéo \"New Character slot\""; 
				break;
			case 30:
				szGameText = "(Appliqué en permanence aux nouveaux articles)"; 
				break;
			case 31:
				szGameText = "Bannière publicitaire en haut de l'écran"; 
				break;
			case 32:
				szGameText = "Voulez-vous acheter cet article?"; 
				break;
			}
		}
		else if(UserInfo.m_szUserLanguage == "Malaysia")
		{
			// Malay table, keyed by the name Malaysia, which LocalizationManager assigns for
			// selection index 10.
			switch(m_iTextIndex)
			{
			case 1:
				szGameText = "Seragam sekolah SET";
				break;
			case 2:
				szGameText = "My Little Star";
				break;
			case 3:
				szGameText = "Nama"; 
				break;
			case 4:
				szGameText = "Adakah anda mahu menyimpan\nsebelum pergi ke studio?";
				break;
			case 5:
				szGameText = "Bergerak selepas menyimpan";
				break;
			case 6:
				szGameText = "Bergerak tanpa menyimpan";
				break;
			case 7:
				szGameText = "Tiada slot kosong\nAdakah anda ingin menyimpan\nselepas menambah slot baru?";
				break;
			case 8:
				szGameText = "Ya";
				break;
			case 9:
				szGameText = "Tidak";
				break;
			case 10:
				szGameText = "Tiada slot kosong";
				break;
			case 11:
				szGameText = "OK";
				break;
			case 12:
				szGameText = "Adakah anda mahu memuatkan\nkarakter?";
				break;
			case 13:
				szGameText = "Batal";
				break;
			case 14:
				szGameText = "Adakah anda pasti mahu\nmemadamkan karakter itu?";
				break;
			case 15:
				szGameText = "Adakah anda mahu\nmenambah slot karakter?";
				break;
			case 16:
				szGameText = "Adakah anda mahu menetapkan semula\nkarakter semasa?";
				break;
			case 17:
				szGameText = "Apakah anda ingin melihat\niklan untuk mendapatkannya?";
				break;
			case 18:
				szGameText = "Apakah Anda ingin membeli paket ini?";
				break;
			case 19:
				szGameText = "Ia akan dikemas kini";
				break;
			case 20:
				szGameText = "Adakah anda mahu keluar\ndari permainan?";
				break;
			case 21:
				szGameText = "Habis dijual";
				break;
			case 22:
				szGameText = "Adakah anda ingin membeli item ini?";
				break;
			case 23:
				szGameText = "Item baru!!";
				break;
			case 24:
				szGameText = "Adakah anda mahu menimpa watak itu?";
				break;
			case 25:
				szGameText = "Item ini sudah diperolehi";
				break;
			case 27:
				szGameText = "-Target penyingkiran-";   
				break;
			case 28:
				// Here \n breaks even the short ad labels, so these two show on two lines where
				// the other tables use one.
				szGameText = "Iklan video\n\"membuka kunci item\"";   
				break;
			case 29:
				szGameText = "Iklan video\n\"slot Watak Baru\""; 
				break;
			case 30:
				szGameText = "(Tetap digunakan pada item baru)"; 
				break;
			case 31:
				szGameText = "Iklan sepanduk di bahagian atas skrin"; 
				break;
			case 32:
				szGameText = "Adakah anda ingin membeli item ini?"; 
				break;
			}
		}
		else
		{
			// English table, used for English and for every name not matched above. Because all
			// unmatched languages read it, a case missing here leaves them all empty.
			switch(m_iTextIndex)
			{
			case 1:
				szGameText = "School look SET";	//English
				break;
			case 2:
				szGameText = "My Little Star";
				break;
			case 3:
				szGameText = "Name";
				break;
			case 4:
				szGameText = "Do you want to save\nbefore going to studio?";  //English
				break;
			case 5:
				szGameText = "Move after saving";
				break;
			case 6:
				szGameText = "Move without saving";
				break;
			case 7:
				szGameText = "Slot is full\nDo you want to save\nafter adding a new slot?";  //English
				break;
			case 8:
				szGameText = "Yes";
				break;
			case 9:
				szGameText = "No";
				break;
			case 10:
				szGameText = "There is no empty slot"; //English
				break;
			case 11:
				szGameText = "OK";
				break;
			case 12:
				szGameText = "Do you want to load character?";
				break;
			case 13:
				szGameText = "Cancel";
				break;
			case 14:
				szGameText = "Do you want to delete the character?";
				break;
			case 15:
				szGameText = "Do you want to add a character slot?";
				break;
			case 16:
				szGameText = "Do you want to reset current character?";
				break;
			case 17:
				// 17 spans two lines in English, while several tables put it on one.
				szGameText = "Would you like to see\nthe ad to obtain it?";
				break;
			case 18:
				szGameText = "Do you want to buy this package?";
				break;
			case 19:
				szGameText = "Preparing for update";
				break;
			case 20:
				szGameText = "Do you want to exit the game?";
				break;
			case 21:
				szGameText = "Sold out"; //English
				break;
			case 22:
				szGameText = "Do you want to buy this item?";
				break;
			case 23:
				szGameText = "New item!!";
				break;
			case 24:
				szGameText = "Do you want to overwrite the character?";
				break;
			case 25:
				// 25 says an item is already owned, the counterpart to the new-item text in 23.
				szGameText = "This item is already obtained";
				break;
			case 27:
				// 27 keeps its hyphens as part of the literal in every table.
				szGameText = "-Target of removal-";   
				break;
			case 28:
				szGameText = "\"Item unlock\" video ad";   
				break;
			case 29:
				szGameText = "\"New Character slot\" video ad"; 
				break;
			case 30:
				// 30 is a note whose parentheses are written into the literal itself.
				szGameText = "(Permanently applied to new items)"; 
				break;
			case 31:
				szGameText = "Banner ad at the top of the screen"; 
				break;
			case 32:
				szGameText = "Do you want to buy this item?"; 
				break;
			}
		}
		
		// Returns the selected literal unchanged, or the empty string set at the start when
		// nothing matched.
		return szGameText;
	}
}
