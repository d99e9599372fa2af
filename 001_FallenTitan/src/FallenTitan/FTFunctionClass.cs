/*
 * Static helpers for an NGUI-based game UI. Most methods take a root Transform and a child path,
 * find the child with Transform.Find, fetch one NGUI component (UILabel, UISprite, UITexture,
 * UICheckbox, UIImageButton) and change it. When any link in that chain is missing they return
 * null, zero or nothing. Icons load from the pak file manager under an "icon/" prefix, and item
 * icons are resolved through Local_Type_Object. Other helpers read rows from the local config
 * tables to answer skill, equip-place and profession questions, and combine these with the local
 * player's level, profession and buffs to decide whether an item can be equipped; the bag scans
 * reuse the prompt-free form of that check. The rest format seconds as text, parse numeric ids
 * from the end of object names, test whether the mouse lies over an object and play tweens.
 */
using System;
using ZalveFen;
using UnityEngine;
using System.Collections.Generic;



namespace FallenTitan
{
		/// <summary>
		/// Every member is static, so callers use the class directly and the methods share only the
		/// scene objects and the singletons they query.
		/// </summary>
		public class FTFunctionClass
		{
				//锻造管理器
				public static SmithyManager sm;

				/// <summary>
				/// Writes txt to the UILabel on label_obj itself, not on a child; a null object or
				/// a missing label changes nothing. MarkAsChangedLite runs before the text is set,
				/// a step the int overload below does not take.
				/// </summary>
				public static void ChangeLabelText(GameObject label_obj,string txt)
				{
						if(label_obj == null)
						{
								return;
						}
						UILabel label = label_obj.GetComponent<UILabel>();
			if(label ==null)
			{
				return;
			}
						label.MarkAsChangedLite();
						label.text = txt;
				}
		/// <summary>
		/// Same lookup as the string version, with txt converted by ToString, so 250 becomes "250".
		/// The label is returned so the caller can keep styling it; null means the object or the
		/// component was missing.
		/// </summary>
		public static UILabel ChangeLabelText(GameObject label_obj,int txt)
		{
			if(label_obj == null)
			{
				return null;
			}
			UILabel label = label_obj.GetComponent<UILabel>();
			if(label ==null)
			{
				return null;
			}
			label.text = txt.ToString();
			return label;
		}

        /// <summary>
        /// 修改 Label 内容
        /// </summary>
        public static UILabel ChangeLabeText(Transform root, string path, string txt)
        {
            // root.Find resolves path relative to root, with '/' between child levels, and
            // searches only below root. A missing root, child or label returns null before
            // anything is written.
            if (root == null)
            {
                return null;
            }
            Transform label_tran = root.Find(path);
            if (label_tran == null)
            {               
                return null;
            }
            UILabel label = label_tran.GetComponent<UILabel>();
            if (label == null)
            {
                return null;
            }
            label.text = txt;
            return label;
        }


        /// <summary>
        /// 修改 Label 内容
        /// </summary>
        public static UILabel ChangeLabeText(Transform root, string path, long txt)
        {
            // Same as the string overload, but for a long value formatted with ToString, so
            // 1234567890123 is written in full with no separators.
            if (root == null)
            {
                return null;
            }
            Transform label_tran = root.Find(path);
            if (label_tran == null)
            {
                return null;
            }
            UILabel label = label_tran.GetComponent<UILabel>();
            if (label == null)
            {
                return null;
            }
            label.text = txt.ToString();
            return label;
        }

				/// <summary>
				/// 获取当前标签的选取区域
				/// </summary>
				public static Vector2 ComputeLabelSize( GameObject obj)
				{
						// Forwards to the Transform overload, so the empty-text and missing-label
						// rules below apply here too.
						if(null == obj)
						{
								return Vector2.zero;
						}
						return ComputeLabelSize(obj.transform);
				}

				// 获取当前标签的选取区域
				public static Vector2 ComputeLabelSize( Transform obj)
				{
						if(null == obj)
						{
								return Vector2.zero;
						}
						// The size is relativeSize multiplied by the transform's localScale:
						// relativeSize (3, 1) with localScale (20, 20) gives (60, 20). A label
						// with null or empty text counts as zero size even if relativeSize is not
						// zero.
						UILabel label = obj.GetComponent<UILabel>();
						if(label != null)
						{
								Vector2 size = label.relativeSize;
								if(false == string.IsNullOrEmpty(label.text))
								{
										return new Vector2(obj.localScale.x * size.x,
																			 obj.localScale.y * size.y);
								}else
								{
										return Vector2.zero;
								}
						}else
						{
								return Vector2.zero;
						}
				}


				/// <summary>
				/// Measures through the font instead: the result of CalculatePrintedSize, which
				/// takes the label's encoding and symbol settings, is multiplied by font.size.
				/// Unlike ComputeLabelSize, localScale is not applied. A label without a font gives
				/// zero.
				/// </summary>
				public static Vector2 ComputeTrueLabelSize(Transform root ,string path)
				{
						if(root == null)
						{
								return Vector2.zero;
						}

						Transform label_tran = root.Find(path);
						if(label_tran == null)
						{
								return Vector2.zero;
						}
						UILabel label = label_tran.GetComponent<UILabel>();
						if(label == null)
						{
								return Vector2.zero;
						}

						if(label.font == null)
						{
						    return Vector2.zero;
						}

						Vector2 v =  label.font.CalculatePrintedSize(label.text,label.supportEncoding,label.symbolStyle) * (float)label.font.size;

						return v;
				}

					
				// 获取当前标签的选取区域
				// 参数 传入trasform和相对位置
				public static Vector2 ComputeLabelSize(Transform root ,string path)
				{
						if(root == null)				
						{
								return Vector2.zero;
						}

						// The child is resolved first and then passed to the Transform overload,
						// so its empty-text rule also holds here.
						Transform label_tran = root.Find(path);
						if(label_tran == null)
						{
								return Vector2.zero;
						}

						return ComputeLabelSize(label_tran);
				}

				// 计算字符的长度  英文1 中文2
				public static int GetStringLength(string str)
				{
						// Each char from 0 to 127 adds 1 and every other UTF-16 code unit adds 2,
						// so "ab中" counts 4. A character outside the Basic Multilingual Plane is
						// two code units and counts 4.
						int count = 0;
						for(int i = 0 ; i != str.Length ; ++i)
						{
								if(str[i] >= 0 && str[i] <= 127)
								{
										count += 1;
								}else
								{
										count += 2;
								}
						}
						return count;
				}


        /// <summary>
        /// 修改 Sprite 图片
        /// </summary>
        public static UISprite ChangeSprite(GameObject obj, string pic_name)
        {
            // Sets the sprite name, lets MakePixelPerfect resize the widget to the new sprite, and
            // then activates obj, so a hidden icon becomes visible as a side effect. The name is
            // not checked against the atlas.
            if(null==obj)
            {
                return null;
            }

            UISprite sprite = obj.GetComponent<UISprite>();
            if (sprite == null)
            {
                return null;
            }
            sprite.spriteName = pic_name;
            sprite.MakePixelPerfect();
            obj.SetActive(true);
            return sprite;
        }
        public static UISprite ChangeSprite(Transform root, string path, string pic_name)
        {
            if (root == null)
            {               
                return null;
            }
            // Resolves path under root and passes the child's GameObject to the overload above.
            Transform sprite_tran = root.Find(path);
            if (sprite_tran == null)
            {
                return null;
            }
			
            return ChangeSprite(sprite_tran.gameObject, pic_name);
        }


				// 修改物体的scale
				public static void ChangeObjScale(Transform root, string path, Vector3 local_scale)
				{
						if(root == null)
						{
								return;
						}
						// localScale is relative to the parent, so the resulting world size also
						// depends on the scales of the ancestors.
						Transform tran = root.Find(path);
						if(tran == null)
						{
								return;
						}
						tran.localScale = local_scale;
				}

				public static void ChangeObjScale(Transform root, Vector3 local_scale)
				{
						if(root == null)
						{
								return;
						}
						root.localScale = local_scale;
				}

        /// <summary>
        /// Reads the text of the first UILabel under path. A label ending with a '|' character has
        /// that last character removed. A '|' at index 0 is removed from the front instead.
        /// </summary>
        public static string GetInputTxt(Transform root, string path)
        {
            // An empty path returns string.Empty before any lookup. GetComponentInChildren checks
            // the found object first and then its descendants, so the label can sit on the path
            // object or below it.
            if (root == null || string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            Transform input_tran = root.Find(path);

            if (input_tran != null)
            {
                UILabel label = input_tran.GetComponentInChildren<UILabel>();
                if (label != null)
                {
                    string str = string.Empty;
                    // Only the position of the first '|' decides the cut. At index 0 the first
                    // character is dropped; anywhere else the last character is dropped whatever
                    // it is, so "ab|" gives "ab" and "a|bc" gives "a|b".
                    int str_index = label.text.IndexOf("|");
                    if (str_index >= 0)
                    {
                        if (str_index == 0)
                        {
                            // Substring(1, Length - 1) keeps everything after index 0, so "|abc"
                            // becomes "abc".
                            str = label.text.Substring(str_index + 1, label.text.Length - 1);
                        }
                        else
                        {
                            str = label.text.Substring(0, label.text.Length - 1);
                        }
                    }
                    else
                    {
                        str = label.text;
                    }
                    return str;
                }
            }

            return string.Empty;
        }
				// 这个方法就是调整quick的button
		public static void ChangeImageButton(UIImageButton target_button,UIImageButton clone_button)
		{

			// Copies the atlas and the normal, pressed and hover sprite names from clone_button.
			// The Background child is then set to show the normal sprite at its native size. Both
			// the Background sprite and the button itself move to z = -1, keeping their x and y.
			target_button.target.atlas = clone_button.target.atlas;
			target_button.normalSprite = clone_button.normalSprite;
			target_button.pressedSprite= clone_button.pressedSprite;
			target_button.hoverSprite = clone_button.hoverSprite;

			Transform bg = target_button.transform.Find("Background");
			if(bg != null)
			{
				UISprite bg_sprite = bg.GetComponent<UISprite>();
				bg_sprite.spriteName = clone_button.normalSprite;
				bg_sprite.transform.localPosition = new Vector3(bg_sprite.transform.localPosition.x,bg_sprite.transform.localPosition.y,-1);
				bg_sprite.MakePixelPerfect();
			}
			
			target_button.transform.localPosition = new Vector3(target_button.transform.localPosition.x,target_button.transform.localPosition.y,-1);


		}

        /// <summary>
        /// Uses one sprite name for the normal, hover and pressed states, so the button keeps the
        /// same look when hovered or pressed.
        /// </summary>
        public static UIImageButton ChangeImageButton(Transform root, string path, string sprite_name)
        {
            if (root == null)
            {
                return null;
            }
            Transform input_tran = root.Find(path);
            if (input_tran == null)
            {
                return null;
            }

            UIImageButton ib = input_tran.GetComponent<UIImageButton>();
            if (ib == null)
            {
                return null;
            }
            ib.normalSprite = sprite_name;
            ib.hoverSprite = sprite_name;
            ib.pressedSprite = sprite_name;
            // The three state names are already set by the time a missing Background child or
            // sprite returns null, so a null result does not mean the button was left unchanged.
            input_tran = input_tran.Find("Background");
            if (input_tran == null)
            {
                return null;
            }
            UISprite sp = input_tran.GetComponent<UISprite>();
            if (sp == null)
            {
                return null;
            }
            sp.spriteName = sprite_name;
            sp.MakePixelPerfect();

            return ib;
        }
        /// <summary>
        /// Sets isChecked only on the UICheckbox on check_transform itself, and a missing component
        /// is ignored; SetCheckBoxState further down applies the same change to a whole subtree.
        /// </summary>
        public static void ChangeCheckboxState(Transform check_transform, bool is_checked)
        {
	    if(check_transform == null)
	    {
		return ;
	     }
            UICheckbox ch = check_transform.GetComponent<UICheckbox>();
            if (ch != null)
            {
                ch.isChecked = is_checked;
            }
        }
        /// <summary>
        /// Copies the atlas and spriteName from the clone's UISprite and resizes with
        /// MakePixelPerfect. Both transforms must carry a UISprite.
        /// </summary>
        public static void ChangeImageBackSprite(Transform bg_transform, Transform clone_bg_transform)
        {
            if (bg_transform == null || clone_bg_transform == null)
            {
                return;
            }
            UISprite bg_sprite = bg_transform.GetComponent<UISprite>();
            UISprite clone_bg_sprite = clone_bg_transform.GetComponent<UISprite>();
            bg_sprite.atlas = clone_bg_sprite.atlas;
            bg_sprite.spriteName = clone_bg_sprite.spriteName;
            bg_sprite.MakePixelPerfect();


        }


        /// <summary>
        /// Builds the query by casting profession to its int value, so a value of 2 ends the SQL
        /// with "professionid = 2;". The skillid of the row with skillpos 0 and skilltype 0 is read
        /// through ReadLocalTable; no matching row, or no config instance, gives 0.
        /// </summary>
        public static int GetSkillFirstLvId(Profession profession)
        {
            localItem local_item = null;
            string sql = "select skillid from type_professionskill where skillpos = 0 and skilltype = 0 and professionid = " + ( int )profession + ";";
            int skill_id = ReadLocalTable( sql, ref local_item, "skillid" );
            return skill_id;
        }

		 public static CharacterCommand GetSkillCommandByID( int skill_id )
        {
			// ReadLocalTable is called with an empty column name, so it only fetches the result
			// into local_item without reading; the row is read here instead.
			localItem local_item = null;
            string sql = "SELECT skillaction FROM type_skill where id = " + skill_id;
            ReadLocalTable( sql, ref local_item, string.Empty );
			if( null != local_item && local_item.read() )
			{
				string action = local_item.getByColumnName( "skillaction", string.Empty );


				try
                {
					// Enum.Parse maps the skillaction text to a CharacterCommand member by its
					// exact, case-sensitive name, and also accepts a numeric string. An empty or
					// unknown name throws, the exception is logged, and the result is CC_None.
					CharacterCommand command = ( CharacterCommand )System.Enum.Parse( typeof( CharacterCommand ), action );
					if( null != local_item )
					{
                    	local_item.close();
					}
                    return command;
                }
                catch (Exception er)
                {
                    UnityEngine.Debug.LogException(er);
                    return CharacterCommand.CC_None;
                }



			}
			// Reached when the query returned nothing or read() found no row.
			return CharacterCommand.CC_None;


		}
		

		/// <summary>
		/// Splits the value into hours, minutes and seconds and pads each to two digits: 3725 gives
		/// "01:02:05" and 45 gives "00:00:45". Hours do not wrap at 24, so 360000 seconds gives
		/// "100:00:00".
		/// </summary>
		public static string GetTextBySeconds(int seconds)
		{
			int hours = seconds/3600;
			//秒数减去小时数
			int temp = (seconds-hours*3600);
			int minutes = temp/60;
			// Equals temp - minutes * 60, the seconds left after whole hours and minutes; 3725
			// leaves 5.
			int second = seconds-hours*3600-minutes*60;

			string result = string.Empty;			
			if(hours<10)
			{
				result += "0"+hours+":";
			}
			else
			{
				result += hours+":";
			}

			if(minutes<10)
			{
				result += "0"+minutes+":";
			}
			else
			{
				result += minutes+":";
			}

			if(second<10)
			{
				result += "0"+second;
			}else
			{
				result += second;
			}		

			return result;

		}



        /// <summary>
        /// Prefixes "icon/" to path, so "sword01" is loaded as "icon/sword01" from the pak. Returns
        /// null when the pak manager has no instance or the texture is absent.
        /// </summary>
        public static Texture2D GetTexByPath(string path)
        {
            string tex_path = "icon/" + path;
            if (PakFileManager.getInstance() == null)
            {
                return null;
            }
            Texture2D tex = PakFileManager.getInstance().getTextureFromPak(tex_path);
            if (tex == null)
            {
                return null;
            }
            return tex;
        }
        /// <summary>
        /// Unlike the type_id overload, this one does not call MakePixelPerfect, so the widget
        /// keeps its current size. A missing icon leaves the old texture in place and returns null.
        /// </summary>
        public static Transform ChangeTexture(Transform root, string path, string icon_path)
        {
            if (root == null)
            {
                return null;
            }
            Transform tex_tran = root.Find(path);
            if (tex_tran == null)
            {
                return null;
            }


            UITexture texture = tex_tran.GetComponent<UITexture>();
            Texture2D tex = GetTexByPath(icon_path);
            if (tex == null)
            {
                return null;
            }
            texture.mainTexture = tex;
			
            return texture.transform;
        }

        public static Transform ChangeTexture(Transform texture, int type_id)
        {            
            // The type id is resolved to its m_objecticon name before the texture argument is
            // checked. An unknown id returns null whatever texture holds.
            Type_Object type_obj = Local_Type_Object.getInstance().GetObj((uint)type_id);
            if (type_obj == null)
            {                
                return null;
            }

            if (texture == null)
            {
                return null;
            }
            UITexture tex = texture.GetComponent<UITexture>();
            Texture2D t2d = GetTexByPath(type_obj.m_objecticon);
            if (t2d == null)
            {
                return null;
            }
            tex.mainTexture = t2d;
            // MakePixelPerfect resizes the widget to the loaded icon, so icons of different sizes
            // keep their native proportions.
            tex.MakePixelPerfect();
            return tex.transform;
        }
        /// <summary>
        /// Works directly on a UITexture transform with no path lookup and leaves its size
        /// unchanged.
        /// </summary>
        public static Transform ChangeTexture(Transform texture,string icon_path)
        {
            if (texture == null)
            {                
                return null;
            }
            UITexture tex = texture.GetComponent<UITexture>();
            Texture2D t2d = GetTexByPath(icon_path);
            if (t2d == null)
            {
                return null;
            }
            tex.mainTexture = t2d;
            return tex.transform;
        }	


        /// <summary>
        /// Returns the renamed child, or null when root, path or the child is missing. After the
        /// rename, any Find call that uses the old name no longer reaches this object.
        /// </summary>
        public static Transform ChangeObjName(Transform root, string path, string name)
        {
            if (root == null || path == null)
            {
                return null;
            }
            Transform obj_tran = root.Find(path);
            if (obj_tran != null)
            {
                obj_tran.name = name;
                return obj_tran;
            }
            return null;
        }


        /// <summary>
        /// The toggle reads activeSelf, the object's own flag, not activeInHierarchy, so a child
        /// under an inactive parent still flips its own flag.
        /// </summary>
        public static void SetReverse(Transform root, string path)
        {
            if (root == null)
            {
                return;
            }
            Transform obj_tran = root.Find(path);
            if (obj_tran != null)
            {
                obj_tran.gameObject.SetActive(!obj_tran.gameObject.activeSelf);
            }
        }


        /// <summary>
        /// Returns the child whose active flag was set, or null when root or the child is missing.
        /// </summary>
        public static Transform SetVisible(Transform root, string path, bool is_visible)
        {
            if (root == null)
            {
                return null;
            }
            Transform obj_tran = root.Find(path);
            if (obj_tran != null)
            {                
                obj_tran.gameObject.SetActive(is_visible);                
                return obj_tran;
            }
            return null;
        }
				public static Transform  SetVisibleInChild(Transform root, string path, bool is_visible)
				{
						if(root == null)
						{
								return null;
						}
						Transform obj_tran = root.Find(path);
						if(obj_tran != null)
						{
								// GetComponentsInChildren also returns obj_tran itself, first, so
								// the loop starts at 1 to leave obj_tran's own state alone. Every
								// deeper descendant in the result is switched, not only direct
								// children.
								Transform[] childs = obj_tran.GetComponentsInChildren<Transform>();
								for(int i = 1 ; i < childs.Length ; ++i)
								{
										childs[i].gameObject.SetActive(is_visible);
								}
								return obj_tran;
						}
						return null;
				}
        public static void SetVisible(GameObject obj, bool is_visible)
        {
            if (obj == null)
            {
                return;
            }
            obj.SetActive(is_visible);
        }
				
        public static void SetCheckBoxState(Transform root, bool is_check)
        {
            if (root == null)
            {
                return;
            }
            // Covers root's own checkbox and every checkbox the search finds below it.
            UICheckbox[] chb = root.GetComponentsInChildren<UICheckbox>();
            foreach (var point in chb)
            {
                point.isChecked = is_check;
            }


        }

        public static void SetCheckBoxEnable(Transform root, bool is_enable)
        {
            if (root == null)
            {
                return;
            }
            // Only root's own UICheckbox is enabled or disabled; checkboxes on children are left
            // as they are.
            UICheckbox chb = root.GetComponent<UICheckbox>();
            if (chb != null)
            {
                chb.enabled = is_enable;
            }
        }



        public static void SetLabelEmpty(Transform root, string path)
        {
            // A null path is treated like a missing root and nothing is cleared.
            if (root == null || path == null)
            {
                return;
            }
            Transform obj_tran = root.Find(path);
            if (obj_tran != null)
            {
                // Clears every UILabel on the path object and on the descendants the search
                // returns.
                UILabel[] labels = obj_tran.GetComponentsInChildren<UILabel>();
                foreach (var point in labels)
                {
                    point.text = string.Empty;
                }
            }

        }

        /// <summary>
        /// Runs sql through LocalConifg and hands the result object back through localitem, without
        /// closing it. With a column name it reads the first row and returns that column as an int,
        /// or 0 when absent. With an empty column name it returns 0 without reading, leaving the
        /// row for the caller, as GetSkillCommandByID does. When LocalConifg has no instance,
        /// localitem keeps whatever value the caller passed in.
        /// </summary>
        public static int ReadLocalTable(string sql, ref localItem localitem, string column_name)
        {
            if (LocalConifg.getInstance() != null)
            {
                LocalConifg.getInstance().getLocalItem(sql, out localitem);

            }
            if (localitem != null)
            {
                if (!string.IsNullOrEmpty(column_name) && localitem.read())
                {
                    return localitem.getByColumnName(column_name, 0);
                }
            }
            return 0;
        }

        /// <summary>
        /// String counterpart of ReadLocalTable, with string.Empty as the default in place of 0 and
        /// the same rules for the ref result and the empty column name.
        /// </summary>
        public static string ReadLocalTableStr(string sql, ref localItem localitem, string column_name)
        {
            if (LocalConifg.getInstance() != null)
            {
                LocalConifg.getInstance().getLocalItem(sql, out localitem);

            }
            if (localitem != null)
            {
                if (!string.IsNullOrEmpty(column_name) && localitem.read())
                {
                    return localitem.getByColumnName(column_name, string.Empty);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Destroys every GameObject carrying a UITexture under target, inactive ones included
        /// because of the true argument; if target itself has a UITexture, target is destroyed too.
        /// Destroy takes effect at the end of the frame, so these objects can still be found until
        /// then.
        /// </summary>
        public static void ClearIcon(GameObject target)
        {
            if (target == null)
            {
                return;
            }
            UITexture[] textures = target.GetComponentsInChildren<UITexture>(true);
            foreach (var point in textures)
            {
                GameObject.Destroy(point.gameObject);
            }

        }


				/// <summary>
				/// Keeps the objects but removes both the texture and the material from every
				/// UITexture under target, inactive ones included.
				/// </summary>
				public static void ClearTexture(GameObject target)
				{

						if(target == null)
						{
								return;
						}
						UITexture[] textures = target.GetComponentsInChildren<UITexture>(true);
						foreach (var point in textures)
						{
								point.mainTexture = null;
								point.material = null;
						}


				}

				/// <summary>
				/// Clears the same way and also renames every textured object to clear_name, so
				/// later lookups by their old names fail.
				/// </summary>
				public static void ClearTexture(GameObject target , string clear_name )
				{
						if(target == null)
						{
								return;
						}
						UITexture[] textures = target.GetComponentsInChildren<UITexture>(true);
						foreach (var point in textures)
						{
								point.mainTexture = null;
								point.material = null;
								point.gameObject.name = clear_name;
						}

				}
        public static GameObject AddTexter(GameObject target, int typeID, Vector3 postion, string sharder, GameObject click_obj, string func_name, bool is_add)
        {
            // Builds an icon object for item typeID under target. The steps are: resolve the type,
            // load "icon/" + m_objecticon from the pak, set the shader by name, then parent and
            // place the object. The object is named "icon_" + typeID, so type 1001 gives
            // "icon_1001".
            Type_Object type_obj = Local_Type_Object.getInstance().GetObj((uint)typeID);
            if (type_obj == null)
            {
                return null;
            }
            string icon_path = "icon/" + type_obj.m_objecticon;
            if (PakFileManager.getInstance() == null)
            {
                return null;
            }
            GameObject icon_tex = new GameObject("icon");
						icon_tex.layer = LayerMask.NameToLayer("UI");
            UITexture tex = icon_tex.AddComponent<UITexture>();
            Texture2D t2d = PakFileManager.getInstance().getTextureFromPak(icon_path);
            if (t2d == null)
            {
                return null;
            }
            tex.mainTexture = t2d;
            tex.shader = Shader.Find(sharder);
            // Setting transform.parent keeps the world placement, so localPosition has to be
            // assigned after parenting to be relative to target.
            icon_tex.transform.parent = target.transform;
            icon_tex.transform.localPosition = postion;
            icon_tex.transform.localScale = Vector3.zero;
            icon_tex.name = "icon_" + typeID;
            // The scale is set to zero just above and MakePixelPerfect then sets it from the
            // texture's size.
            icon_tex.GetComponent<UITexture>().MakePixelPerfect();
            // With is_add, a UIButtonMessage sends func_name to click_obj when the icon is
            // clicked. The BoxCollider is added because NGUI delivers touch events only to objects
            // that have a collider.
            if (is_add)
            {
                UIButtonMessage clickMesg = icon_tex.AddComponent<UIButtonMessage>();
                BoxCollider bc = icon_tex.AddComponent<BoxCollider>();

                clickMesg.target = click_obj;
                clickMesg.functionName = func_name;
            }
            return icon_tex;
        }
		
		
		public static GameObject AddObj(GameObject parent,GameObject target , Vector3 postion,string name)
		{
            if (target == null || parent == null)
            {
                return null;
            }
			// target's localScale is read before cloning and applied again after parenting,
			// because assigning transform.parent changes localScale to keep the world scale.
			Vector3 local_scale = target.transform.localScale;
			GameObject obj = GameObject.Instantiate(target) as GameObject;
			obj.layer = LayerMask.NameToLayer("UI");
			obj.transform.parent = parent.transform;
			obj.transform.localScale = local_scale;
			obj.name = name;
			obj.transform.localPosition = postion;
			obj.SetActive(true);
            // The clone already exists, is parented and is active when a name shorter than two
            // characters returns null.
            if (name.Length < 2)
            {
                return null;
            }
            // The last two characters of name are added to a child called "Button_level_", so the
            // name "slot_07" renames that child to "Button_level_07".
            string str = name.Substring(name.Length - 2, 2);
            Transform temp_transform = obj.transform.Find("Button_level_");
            if (temp_transform != null)
            {
                temp_transform.gameObject.name = temp_transform.gameObject.name + str;
            }
          
			
			return obj;
			}
			
		/// <summary>
		/// Same as AddObj except that postion is a world position, assigned after parenting with
		/// transform.position.
		/// </summary>
		public static GameObject AddObjPos(GameObject parent,GameObject target , Vector3 postion,string name)
		{
            if (target == null || parent == null)
            {
                return null;
            }
			Vector3 local_scale = target.transform.localScale;
			GameObject obj = GameObject.Instantiate(target) as GameObject;
			obj.layer = LayerMask.NameToLayer("UI");
			obj.transform.parent = parent.transform;
			
			obj.transform.localScale = local_scale;		
			obj.name = name;
			obj.transform.position = postion;
			obj.SetActive(true);
	
            if (name.Length < 2)
            {
                return null;
            }
            // Same two-character suffix rule as AddObj; the clone stays in the scene when the name
            // is too short.
            string str = name.Substring(name.Length - 2, 2);
			
			Transform temp_transform = obj.transform.Find("Button_level_");
			if(temp_transform != null)
			{			
				temp_transform.gameObject.name =  temp_transform.gameObject.name  + str;
			}

			return obj;
			}

		/// <summary>
		/// Appends count to str, padding values below 10 with one leading zero, so str "12:" with
		/// count 5 becomes "12:05", and 42 appends "42".
		/// </summary>
		public static void AddStrNull(ref string str, int count)
		{
			if (count < 10)
			{
				str += "0" + count;
			}
			else
			{
				str += count;
			}
		}
		
		/// <summary>
		/// 将超出最大长度的字符串替换成设定的形式
		/// </summary>
		public static string ReplaceStrByDots(string name, int maxLength)
		{
			// Uses six dots as the replacement tail.
			return ReplaceStrByDots(name, maxLength, "......");
		}
		
		public static string ReplaceStrByDots(string name, int maxLength, string replaceStr)
		{
			// A null or empty name returns null, not an empty string.
			if(string.IsNullOrEmpty(name))
			{
				return null;
			}
			
			// A maxLength of 0 or less turns cutting off. Length here counts chars, not the width
			// units of GetStringLength.
			if(name.Length <= maxLength || maxLength <= 0)
			{
				return name;
			}
			
			string cutStr = name.Substring(0, maxLength);
			// Insert(0, cutStr) puts the kept text in front of replaceStr, so "abcdefgh" with 5
			// and "..." gives "abcde...".
			return replaceStr.Insert(0, cutStr);
		}

        /// <summary>
        /// Puts a dragged panel back at its start position. The SpringPanel is removed first so
        /// that its spring motion stops driving the panel; then localPosition and the UIPanel
        /// clipRange are restored.
        /// </summary>
        public static void Reset(GameObject drag_panel, Vector3 start_localpostion, Vector4 clipRange)
        {
            if (drag_panel == null)
            {
                return;
            }
            SpringPanel pa = drag_panel.GetComponent<SpringPanel>();
            if (pa != null)
            {
                GameObject.Destroy(pa);
            }			
            drag_panel.transform.localPosition = start_localpostion;

            UIPanel up = drag_panel.GetComponent<UIPanel>();
            if (up != null)
            {
                up.clipRange = clipRange;
            }

        }


        //获得复选框后面的id
        public static int GetCheckBoxId(string check_name, int id_length)
        {
            // Parses the last id_length characters, so "check_0012" with 4 gives 12. Non-digit
            // text, or a negative id_length that passes the length test, throws in Substring or
            // int.Parse; the error is logged and -1 is returned, so -1 is also the failure value.
            if (string.IsNullOrEmpty(check_name) || id_length == 0 || check_name.Length < id_length)
            {
                return -1;
            }
            try
            {
                int id = int.Parse(check_name.Substring(check_name.Length - id_length, id_length));
                return id;
            }
            catch (Exception e)
            {
                Helper.LogError("Cannot Convert  " + check_name + "  " + id_length + e);
                return -1;
            }
        }

        public static int GetCheckBoxId(string check_name)
        {
            if (string.IsNullOrEmpty(check_name))
            {
                return -1;
            }
            try
            {
				
				// Everything after the first '_' is parsed. For "item_25", index is 4 and the
				// length is 7, so numberCount is 2 and the id is 25. Without '_', index is -1 and
				// the whole name is parsed; with a second '_', as in "a_b_3", "b_3" fails to parse
				// and gives -1.
				int index = check_name.IndexOf('_');
				
				int numberCount = check_name.Length - index -1;
				
                int id = int.Parse(check_name.Substring(check_name.Length - numberCount, numberCount));
                return id;
            }
            catch (Exception e)
            {
                Helper.LogError("Cannot Convert  " + check_name + e);
                return -1;
            }
        }
        public static long GetCheckBoxGMId(string check_name)
        {
            if (string.IsNullOrEmpty(check_name))
            {
                return -1;
            }
            try
            {
				
				// Same parsing as GetCheckBoxId(string) but into a long, so ids beyond int range
				// still parse.
				int index = check_name.IndexOf('_');
				
				int numberCount = check_name.Length - index -1;
				
                long id = long.Parse(check_name.Substring(check_name.Length - numberCount, numberCount));
                return id;
            }
            catch (Exception e)
            {
                Helper.LogError("Cannot Convert  " + check_name + e);
                return -1;
            }
        }

        /// <summary>
        /// The digits after the separator are parsed, so "_12" gives 12. If the character is
        /// missing, st is -1 and Substring throws,
        /// which the catch also turns into -1.
        /// </summary>
        public static int GetSubString(string name, char str_value)
        {
            // Only the first occurrence of str_value counts, and Substring(1) drops the separator
            // itself, so "a_1_2" leaves "1_2", which fails to parse and gives -1.
            int st = name.IndexOf(str_value);
            try
            {
                int id = int.Parse(name.Substring(st, name.Length - st).Substring(1));
                return id;
            }
            catch (Exception er)
            {
                UnityEngine.Debug.LogException(er);
                return -1;
            }
        }


        /// <summary>
        /// Treats the object's screen point as the centre of a box whose width and height are its
        /// localScale in pixels. At screen (400, 300) with scale (100, 40), x from 350 to 450 and y
        /// from 280 to 320 count as inside, edges included. Depth is ignored, and with no
        /// UICamera.currentCamera the result is false.
        /// </summary>
        public static bool JudgeIsInWindow(GameObject obj)
        {
            if (obj == null)
            {
                return false;
            }

            Vector3 mousePos = Input.mousePosition;
            Vector3 better_pos = Vector3.zero;
            Vector3 worst_pos = Vector3.zero;
            Camera uiCamera = UICamera.currentCamera;
            if (uiCamera != null)
            {
                Vector3 obj_pos = uiCamera.WorldToScreenPoint(obj.transform.position);
                better_pos.x = obj_pos.x - obj.transform.localScale.x / 2;
                better_pos.y = obj_pos.y - obj.transform.localScale.y / 2;
                better_pos.z = obj_pos.z;

                worst_pos.x = obj_pos.x + obj.transform.localScale.x / 2;
                worst_pos.y = obj_pos.y + obj.transform.localScale.y / 2;
                worst_pos.z = obj_pos.z;

                bool is_x = mousePos.x >= better_pos.x && mousePos.x <= worst_pos.x;
                bool is_y = mousePos.y >= better_pos.y && mousePos.y <= worst_pos.y;

                return is_x && is_y;
            }
            return false;
        }


        //判断是否在窗口
        public static bool JudgeIsInWindow(GameObject obj, bool align)
        {
            if (obj == null)
            {
                return false;
            }
            Vector3 mousePos = Input.mousePosition;
            Vector3 better_pos = Vector3.zero;
            Vector3 worst_pos = Vector3.zero;
            Camera uiCamera = UICamera.currentCamera;
            if (uiCamera != null)
            {
                Vector3 obj_pos = uiCamera.WorldToScreenPoint(obj.transform.position);
                // With align, the screen point is the top-left corner: the box spans x to x +
                // scale.x and y - scale.y to y, since screen y grows upward. An object at (400,
                // 300) with scale (100, 40) covers x 400 to 500 and y 260 to 300.
                if (align)
                {
                    better_pos.x = obj_pos.x;
                    better_pos.y = obj_pos.y;
                    better_pos.z = obj_pos.z;
                    worst_pos.x = obj_pos.x + obj.transform.localScale.x * 1;
                    worst_pos.y = obj_pos.y - obj.transform.localScale.y * 1;
                    worst_pos.z = obj_pos.z;

                    bool is_x = mousePos.x >= better_pos.x && mousePos.x <= worst_pos.x;
                    bool is_y = mousePos.y >= worst_pos.y && mousePos.y <= better_pos.y;
                    return is_x && is_y;
                }
                else
                {
                    // Without align this is the same centred box as the one-argument overload.
                    better_pos.x = obj_pos.x - obj.transform.localScale.x / 2;
                    better_pos.y = obj_pos.y - obj.transform.localScale.y / 2;
                    better_pos.z = obj_pos.z;
                    worst_pos.x = obj_pos.x + obj.transform.localScale.x / 2;
                    worst_pos.y = obj_pos.y + obj.transform.localScale.y / 2;
                    worst_pos.z = obj_pos.z;

                    bool is_x = mousePos.x >= better_pos.x && mousePos.x <= worst_pos.x;
                    bool is_y = mousePos.y >= better_pos.y && mousePos.y <= worst_pos.y;
                    return is_x && is_y;
                }
            }
            return false;
        }

        /// <summary>
        /// Activates obj before forward playback because tweeners on an inactive object do not
        /// update. Reverse playback leaves obj active, so hiding it afterwards is left to the
        /// caller or to an onFinished handler. Only tweeners on obj itself are played, not those on
        /// children.
        /// </summary>
        public static void SetTweener(GameObject obj, bool forward)
        {
            if (obj == null)
            {
                return;
            }
            if (forward)
            {
                obj.SetActive(true);
            }
            UITweener[] uitw = obj.GetComponents<UITweener>();
            foreach (UITweener t in uitw)
            {
                t.Play(forward);
            }
        }


        public static void SetTweener(GameObject obj, bool forward, UITweener.OnFinished on_finished)
        {
            if (obj == null)
            {
                return;
            }
            if (forward)
            {
                obj.SetActive(true);
            }
            UITweener[] uitw = obj.GetComponents<UITweener>();
            foreach (UITweener t in uitw)
            {
                t.Play(forward);
                // onFinished is replaced, not added to, after Play has started. Every tweener on
                // obj gets the same delegate, so it can run once per tweener.
                t.onFinished = on_finished;
            }
        }






        /// <summary>
        /// Starts the UIButtonTween on obj itself with Play(true); a missing component is ignored.
        /// </summary>
        public static void SetButtonTween(GameObject obj, bool forward)
        {
            if (obj == null)
            {
                return;
            }
            UIButtonTween uibt = obj.GetComponent<UIButtonTween>();
            if (uibt != null)
            {
                uibt.Play(true);
            }


        }

        /// <summary>
        /// Path-based form of the method above: the UIButtonTween on the child at path is played
        /// with Play(true).
        /// </summary>
        public static void SetButtonTween(Transform root, string path, bool forward)
        {
            if (root == null)
            {
                return;
            }
            Transform tr = root.Find(path);
            if (tr == null)
            {
                return;
            }
            UIButtonTween uibt = tr.GetComponent<UIButtonTween>();
            if (uibt != null)
            {
                uibt.Play(true);
            }



        }



        public static void CloseWindow(Transform root)
        {
            if (root == null)
            {
                return;
            }
            // Walks up from root to the nearest GTWindow, so any control inside a window can close
            // it. gt is passed by ref, which lets GTWindowManager.CloseWindow change the local
            // reference.
            GTWindow gt = NGUITools.FindInParents<GTWindow>(root.gameObject);
            if (gt != null)
            {

                GTWindowManager.CloseWindow(ref gt);
            }

        }

        /// <summary>
        /// Chooses the dialog by the item's m_kind. Kinds 10 and 12 open ShowProperyDialog for the
        /// local role and the item's GMID; kinds 11 and 13 open ShowMaterialProperyDialog by type
        /// id, with 1 as the second argument. Any other kind opens nothing.
        /// </summary>
        public static void OpenBagObjInfoWindow(BagObject obj, Dictionary<FunctionButton, EventHandler> dic_button, bool if_stop)
        {
            Type_Object type_object = Local_Type_Object.getInstance().GetObj(obj.ObjetType);
            if (type_object == null)
            {
                return;
            }
            if (type_object.m_kind == 10 || type_object.m_kind == 12)
            {
                ShowProperyDialog.getInstance().Show(FTPlayerLocal.roleInfo.m_RoleID, obj.GMID, dic_button, if_stop, true);
            }
            else if (type_object.m_kind == 11 || type_object.m_kind == 13)
            {                
                ShowMaterialProperyDialog.getInstance().Show(obj.ObjetType, 1, dic_button,if_stop);
            }
            else
            {
            }
        }

        /// <summary>
        /// Closes the dialog that the same kind mapping selects; other kinds do nothing.
        /// </summary>
        public static void CloseBagObjInfoWindow(BagObject obj)
        {
            Type_Object type_object = Local_Type_Object.getInstance().GetObj(obj.ObjetType);
            if (type_object == null)
            {
                return;
            }
            if (type_object.m_kind == 10 || type_object.m_kind == 12)
            {
                ShowProperyDialog.getInstance().close();
            }
            else if (type_object.m_kind == 11 || type_object.m_kind == 13)
            {
                ShowMaterialProperyDialog.getInstance().close();
            }
            else
            {
            }
        }		
		
				
				/// <summary>
				/// Same mapping, but takes the type id and gmid directly, and kind 14 also opens
				/// the material dialog here.
				/// </summary>
				public static void OpenBagObjInfoWindow(uint type_id , long gmid , UiEvent_Bag.Package bag_type,Dictionary<FunctionButton, EventHandler> dic_button , bool if_stop)
				{
            Type_Object type_object = Local_Type_Object.getInstance().GetObj(type_id);
            if (type_object == null)
            {
                return;
            }
            if (type_object.m_kind == 10 || type_object.m_kind == 12)
            {
				ShowProperyDialog.getInstance().Show(FTPlayerLocal.roleInfo.m_RoleID, gmid, dic_button, if_stop, true);
		
            }
           else if (type_object.m_kind == 11 || type_object.m_kind == 13 || type_object.m_kind == 14)
            {      
		         
				   ShowMaterialProperyDialog.getInstance().Show(type_id,1,dic_button,if_stop);
		
            }
           else
            {
            }				
				}		
		
		
		
        public static void SetLayer(Transform root, string layer_name)
        {
            if (root == null)
            {
                return;
            }
            // The layer is applied to root and to each descendant returned by
            // GetComponentsInChildren, which by default returns only active objects.
            Transform[] transform = root.GetComponentsInChildren<Transform>();
            foreach (var t in transform)
            {
                t.gameObject.layer = LayerMask.NameToLayer(layer_name);
            }

        }




        /// <summary>
        /// For each active bag window, converts its local_pack value to a BagType, gets that bag
        /// from PlayerBagManager and pushes it to the bag model under "UpDateBag_Info". With two
        /// bag windows open, updateView runs twice.
        /// </summary>
        public static void UpdateBag()
        {
            BaseModel bag_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
            UiEvent_Bag[] ueb = NGUITools.FindActive<UiEvent_Bag>();
            for (int i = 0; i < ueb.Length; ++i)
            {
                BagType type = (BagType)Enum.ToObject(typeof(BagType), ueb[i].local_pack);
                Bag bag = PlayerBagManager.getInstance().getBagByType(type);

                bag_model.updateView("UpDateBag_Info", bag);
            }
        }

        /// <summary>
        /// 判断这装备可不可以装备在这个位置上
        /// </summary>
        public static bool ComparePosition(uint typeid,int position,int packid)
        {
            // A packid of 10 checks the type_equip table and any other value checks type_fashion.
            // The row's equipplace column must equal position; an unknown typeid or an unreadable
            // row gives false.
            if (packid == 10)
            {
                localItem localItem;
                LocalConifg.getInstance().getLocalItem("type_equip", typeid, out localItem);
                if (localItem != null && localItem.read())
                {
                    int place = localItem.getByColumnName("equipplace", 0);
                    if (place == position)
                    {
                        return true;
                    }
                    else { return false; }
                }
            }
            else
            {
                localItem localItem;
                LocalConifg.getInstance().getLocalItem("type_fashion", typeid, out localItem);
                if (localItem != null && localItem.read())
                {
                    int place = localItem.getByColumnName("equipplace", 0);
                    if (place == position)
                    {
                        return true;
                    }
                    else { return false; }
                }
            }
            return false;
        }

        /// <summary>
        /// Turns the local fight stat at index 12 to 16 into a percentage with level-scaled
        /// formulas; any other index returns 0. For index 12 with stat 1000 at level 10: 1000 /
        /// (67.23 * 10 + 168.07) = 1000 / 840.37 ≈ 1.19, which is rounded to two places and
        /// multiplied by 100, giving about 119.
        /// </summary>
        public static double CalculateRate(int index)
        {
            float ration = 0;
            switch (index)
            {
                case 12:
                    {
                        //攻击速度
                        ration = (float)FTPlayerLocal.roleInfo.GetLocalFightData[index] / (67.23f * FTPlayerLocal.roleInfo.m_Level + 168.07f);
                        // The cap applies to ration before the multiplication by 100, so ration is
                        // bounded at 100 and the returned value at 10000.
                        if (ration > 100)
                        {
                            ration = 100;
                        }
                        double caculate_ration = Math.Round(ration, 2) * 100;
                        return caculate_ration;
                    }
                case 13:
                    {
                        //恢复
                        ration = (float)FTPlayerLocal.roleInfo.GetLocalFightData[index] / (67.23f * FTPlayerLocal.roleInfo.m_Level + 168.07f);
                        if (ration > 100)
                        {
                            ration = 100;
                        }
                        double caculate_ration = Math.Round(ration, 2) * 100;
                        return caculate_ration;
                    }
                case 14:
                    {
                        //移动速度
                        ration = (float)FTPlayerLocal.roleInfo.GetLocalFightData[index] / (134.45f * FTPlayerLocal.roleInfo.m_Level + 336.13f);
                        if (ration > 100)
                        {
                            ration = 100;
                        }
                        double caculate_ration = Math.Round(ration, 2) * 100;
                        return caculate_ration;
                    }
                case 15:
                    {
                        //暴击
                        ration = (float)(1.6f * FTPlayerLocal.roleInfo.GetLocalFightData[index]) / (FTPlayerLocal.roleInfo.GetLocalFightData[index] + 145.0f * FTPlayerLocal.roleInfo.m_Level + 362.5f);
                        if (ration > 100)
                        {
                            ration = 100;
                        }
                        double caculate_ration = Math.Round(ration, 2) * 100;
                        return caculate_ration;
                    }
                case 16:
                    {
                        //爆伤
                        ration = (float)(0.93f * FTPlayerLocal.roleInfo.GetLocalFightData[index]) / (FTPlayerLocal.roleInfo.GetLocalFightData[index] + 125.41f * FTPlayerLocal.roleInfo.m_Level + 313.51f);
                        if (ration > 100)
                        {
                            ration = 100;
                        }
                        double caculate_ration = Math.Round(ration, 2) * 100;
                        return caculate_ration;
                    }
                default:
                    return ration;
            }
        }

        //判断物品能不能装备在身上
        public static bool WhetherCanEquip(uint id)
        {

            // Checks in two stages and shows a localized prompt on each refusal. The first stage
            // is the profession rule, using the type_equip row for equip and dress kinds or the
            // type_fashion row for clothes kinds; the second is the level rule for every known
            // item. A row profession of -1 accepts any profession; otherwise it must equal the
            // player's m_profession or the professiontype from the player's type_profession row.
            localItem equipRow;
            localItem fashionRow;
            Local_Type_Object local_Type_Object = Local_Type_Object.getInstance();
			Type_Object obj = local_Type_Object.GetObj(id);
            // An id that is not in Local_Type_Object skips the kind checks and reaches the null
            // check further down.
            if (obj != null && (obj.m_kind == Convert.ToInt32(BagType.BT_Equip)||obj.m_kind==Convert.ToInt32(BagType.BT_Dress)))
            {
                LocalConifg.getInstance().getLocalItem("type_equip", id, out equipRow);
                if (equipRow != null)
                {                    
                    if (equipRow.read())
                    {
                        int proession = equipRow.getByColumnName("profession", 0);
                        if (proession != -1)
                        {
                            if (proession != FTPlayerLocal.roleInfo.m_profession)
                            {
                                localItem professionRow;
                                LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out professionRow);
                                if (professionRow != null)
                                {
                                    if (professionRow.read())
                                    {
                                        if (professionRow.getByColumnName("professiontype", 0) != proession)
                                        {
                                            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 2"));
                                            // This return skips the close() calls on professionRow
                                            // and equipRow further down.
                                            return false;
                                        }
                                    }
                                }
                                professionRow.close();
                            }
                        }
                    }
                }
                // equipRow is closed only when getLocalItem found a row.
                if (equipRow != null)
                    equipRow.close();

            }
            else
                if (obj != null && (obj.m_kind == Convert.ToInt32(BagType.BT_Clothes)||obj.m_kind==Convert.ToInt32(BagType.BT_Clothed)))
                {

                    LocalConifg.getInstance().getLocalItem("type_fashion", id, out fashionRow);
                    if (fashionRow != null)
                    {
                        if (fashionRow.read())
                        {
                            int proession = fashionRow.getByColumnName("profession", 0);
                            if (proession != -1)
                            {
                                if (proession != FTPlayerLocal.roleInfo.m_profession)
                                {
                                    localItem professionRow;
                                    LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out professionRow);
                                    if (professionRow != null)
                                    {
                                        if (professionRow.read())
                                        {
                                            if (professionRow.getByColumnName("professiontype", 0) != proession)
                                            {
                                                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 2"));
                                                return false;
                                            }
                                        }
                                    }
                                    professionRow.close();
                                }
                            }
                        }
                    }
                    fashionRow.close();
                }

            if (obj != null)
            {
                // An item above the player's level is allowed only while the BUFF_EQUIP buff is
                // present and the gap is under 6. At level 20, usedlevel 25 passes and usedlevel
                // 26 shows "no equip 1" and fails.
                int usedlevel = obj.m_usedlevel;
                if (usedlevel > FTPlayerLocal.roleInfo.m_Level)
                {
                    if (PlayerBuffManage.GetInterface().GetTypeBuff(Convert.ToInt32(CONSTANT.BUFF_EQUIP)) == null)
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 1"));
                        return false;
                    }
                    else
                    {
                        if (usedlevel - FTPlayerLocal.roleInfo.m_Level < 6)
                        {
                            return true;
                        }
                        else
                        {
                            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 1"));
                            return false;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // An id with no Type_Object entry is accepted.
                return true;
            }
        }

        //只是判断的时候
        public static bool JustShowWhetherCanEquip(uint id)
        {

            // Applies the same profession and level rules as WhetherCanEquip but shows no prompt,
            // so callers that check many items, such as ExistCanEquip, raise no message per item.
            localItem equipRow;
            localItem fashionRow;
            Local_Type_Object local_Type_Object = Local_Type_Object.getInstance();
            Type_Object obj = local_Type_Object.GetObj(id);
            if (obj.m_kind == Convert.ToInt32(BagType.BT_Equip) || obj.m_kind == Convert.ToInt32(BagType.BT_Dress))
            {
                LocalConifg.getInstance().getLocalItem("type_equip", id, out equipRow);
                if (equipRow != null)
                {
                    if (equipRow.read())
                    {
                        int proession = equipRow.getByColumnName("profession", 0);
                        if (proession != -1)
                        {
                            if (proession != FTPlayerLocal.roleInfo.m_profession)
                            {
                                localItem professionRow;
                                LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out professionRow);
                                if (professionRow != null)
                                {
                                    if (professionRow.read())
                                    {
                                        if (professionRow.getByColumnName("professiontype", 0) != proession)
                                        {
                                            return false;
                                        }
                                    }
                                }
                                professionRow.close();
                            }
                        }
                    }
                }
                if (equipRow != null)
                    equipRow.close();

            }
            else
                if (obj.m_kind == Convert.ToInt32(BagType.BT_Clothes) || obj.m_kind == Convert.ToInt32(BagType.BT_Clothed))
                {

                    LocalConifg.getInstance().getLocalItem("type_fashion", id, out fashionRow);
                    if (fashionRow != null)
                    {
                        if (fashionRow.read())
                        {
                            int proession = fashionRow.getByColumnName("profession", 0);
                            if (proession != -1)
                            {
                                if (proession != FTPlayerLocal.roleInfo.m_profession)
                                {
                                    localItem professionRow;
                                    LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out professionRow);
                                    if (professionRow != null)
                                    {
                                        if (professionRow.read())
                                        {
                                            if (professionRow.getByColumnName("professiontype", 0) != proession)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                    professionRow.close();
                                }
                            }
                        }
                    }
                    fashionRow.close();
                }

            if (obj != null)
            {
                int usedlevel = obj.m_usedlevel;
                // Same level window as WhetherCanEquip: up to 5 levels above the player, and only
                // while the BUFF_EQUIP buff is present.
                if (usedlevel > FTPlayerLocal.roleInfo.m_Level)
                {
                    if (PlayerBuffManage.GetInterface().GetTypeBuff(Convert.ToInt32(CONSTANT.BUFF_EQUIP)) == null)
                    {
                        return false;
                    }
                    else
                    {
                        if (usedlevel - FTPlayerLocal.roleInfo.m_Level < 6)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }


        public static bool WhetherProfessionSuit(uint id)
        {
            // Checks only the profession rule, always against type_equip, with no level or kind
            // check. An item with no row there, or a row that cannot be read, counts as suitable.
            localItem equipRow;
            LocalConifg.getInstance().getLocalItem("type_equip", id, out equipRow);
            if (equipRow != null)
            {
                if (equipRow.read())
                {
                    int proession = equipRow.getByColumnName("profession", 0);
                    if (proession != -1)
                    {
                        if (proession != FTPlayerLocal.roleInfo.m_profession)
                        {
                            localItem professionRow;
                            LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out professionRow);
                            if (professionRow != null)
                            {
                                if (professionRow.read())
                                {
                                    if (professionRow.getByColumnName("professiontype", 0) != proession)
                                    {
                                        return false;
                                    }
                                }
                            }
                            professionRow.close();
                        }
                    }
                }
            }
            // This runs only when equipRow is not null.
            if (equipRow != null)
                equipRow.close();
            return true;
        }




        /// <summary>
        /// Formats as hhmmss with no separators. For 3725, minute is 62, so the hour is 1 and the
        /// minute 2, then the second is 5, giving "010205"; 125 gives "000205". Hours of 100 or
        /// more are printed in full, and the result is also written out through Helper.LogError.
        /// </summary>
        public static string ChangeTime(int time)
        {
            string str = string.Empty;

            int hour = 0;
            int minute = time / 60;
            if (minute > 59)
            {
                hour = minute / 60;
                if (hour.ToString().Length > 1)
                {
                    str = hour.ToString();
                }
                else
                {
                    str = "0" + hour.ToString();
                }

                minute = minute % 60;
                if (minute.ToString().Length > 1)
                {
                    str += minute.ToString();
                }
                else
                {
                    str += "0" + minute.ToString();
                }
            }
            else
            {
                str = "00";
                if (minute.ToString().Length > 1)
                {
                    str += minute.ToString();
                }
                else
                {
                    str += "0" + minute.ToString();
                }
            }

            int second = time % 60;
            if (second.ToString().Length > 1)
            {
                str += second.ToString();
            }
            else
            {
                str += "0" + second.ToString();
            }


            Helper.LogError(str);
            return str;
        }


        //填入路径 更改sprite颜色  default = white
        public static bool ChangeSpriteColor(Transform root, string path, bool Isgray)
        {
            // Isgray true sets the sprite colour to (0, 0, 0) with alpha 1, and false sets white.
            // Returns true only when a UISprite was found at path and recoloured.
            Color color = Color.white;
            if (Isgray)
            {
                color = new Color(0f, 0f, 0f);
            }
            if (root != null)
            {
                Transform spriteTransform = root.Find(path);
                if (spriteTransform != null)
                {
                    UISprite uiSprite = spriteTransform.GetComponent<UISprite>();
                    if (uiSprite != null)
                    {
                        uiSprite.color = color;
                        return true;
                    }
                }
            }
			
			return false;
        }


        //创建UIspirte颜色  default = white
        public static bool ChangeSpriteColor(Transform tran_sprite, bool Isgray)
        {
            // Same colour rule as the path overload, applied to the UISprite on tran_sprite
            // itself.
            Color color = Color.white;
            if (Isgray)
            {
                color = new Color(0f, 0f, 0f);
            }
            if (tran_sprite != null)
            {
                UISprite uiSprite = tran_sprite.GetComponent<UISprite>();
                if (uiSprite != null)
                {
                    uiSprite.color = color;
                    return true;
                }
            }
			
			return false;
        }

        /// <summary>
        /// Scans every grid of the equip bag for an item whose GetEquipPlace equals place and that
        /// JustShowWhetherCanEquip accepts, and stops at the first one. Empty grids are skipped.
        /// </summary>
        public static bool ExistCanEquip(int place)
        {

            Bag a = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
            for (int i = 0; i < a.GridCount; i++)
            {
                BagObject b = a.getGridByIndex(i);
                if (b != null)
                {
                    if (b.GetEquipPlace == place)
                    {
                        if (JustShowWhetherCanEquip(b.ObjetType))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;



        }

        /// <summary>
        /// Scans the clothes bag. Here each item's place comes from the equipplace column of its
        /// type_fashion row, and the first match that the prompt-free check accepts returns true.
        /// </summary>
        public static bool ExistCanFashionEquip(int place)
        {
            Bag a = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
            for (int i = 0; i < a.GridCount; i++)
            {
                BagObject b = a.getGridByIndex(i);
                if (b != null)
                {
                    localItem localItem;
                    LocalConifg.getInstance().getLocalItem("type_fashion", b.ObjetType, out localItem);
                    if (localItem != null)
                    {
                        if (localItem.read())
                        {
                            int pa = localItem.getByColumnName("equipplace", 0);
                            if (pa == place)
                            {
                                if (JustShowWhetherCanEquip(b.ObjetType))
                                {
                                    localItem.close();
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
