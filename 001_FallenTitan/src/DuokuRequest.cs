/*
 * Two Unity coroutines log in or register an account against a remote HTTP API and hand the
 * returned uid to a callback. Each builds a GET query string signed with client_secret, an MD5 of
 * the concatenated parameters plus a session secret. It yields the WWW request, then clears a
 * named wait indicator before inspecting the reply. The raw text is searched for "error_code": and
 * "uid": markers, and the matching JSON shape is deserialized with JsonFx. Failures show a
 * localized dialog in the current scene, and a success invokes the action with the uid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Pathfinding.Serialization.JsonFx;
using FallenTitan;

public class DuokuRequest
{
    public DuokuRequest()
    {
    }

    /// <summary>
    /// Does nothing until iterated as a coroutine; action is called only when the reply contains a
    /// uid and parses.
    /// </summary>
    public static IEnumerator DuokuLoginRequest(string userid, string passwd, Action<string> action)
    {
        Helper.Log("GetRequest 1");
        string url = "https://sdk.m.duoku.com/openapi/client/login?";
        string client_id = "YOUR_DUOKU_CLIENT_ID";
        string game_id = "YOUR_DUOKU_GAME_ID";
        string Aid = "0";
        string user_name = userid;
        string user_pwd = passwd;
        string session_secret = "YOUR_DUOKU_SESSION_SECRET";

        string duokuUrl = url +
            "client_id=" + client_id +
             "&game_id=" + game_id +
            "&Aid=" + Aid +
             "&user_name=" + user_name +
             "&user_pwd=" + AuthorCode.Encode(user_pwd, "YOUR_AUTHCODE_KEY") +
             "&client_secret=" + AuthorCode.MD5(client_id + game_id + Aid + user_name + AuthorCode.UrlDecode(AuthorCode.Encode(user_pwd, "YOUR_AUTHCODE_KEY")) + session_secret);

        WWW www = new WWW(duokuUrl);
        // Suspends until the request finishes; the wait indicator is cleared right after, so it is
        // removed on success, transport error and error replies alike.
        yield return www;
        Helper.Log("postrequest 3");
        Wait.stopWait("duokuLogin");
        // A transport error is only logged: no dialog is shown and action is not invoked.
        if (www.error != null)
        {
            Helper.Log("error code = " + www.error);
        }
        else
        {
            // Substring checks pick the response shape, and the two checks run independently, so a
            // body containing both markers would show a dialog and still call action.
            if (www.text.Contains("\"error_code\":"))
            {
                Helper.Log("Login error!");
                DuokuFailed jsonData = JsonReader.Deserialize<DuokuFailed>(www.text);
                if (jsonData != null)
                {
                    string errorCode = jsonData.error_code;
                    Helper.Log("error_code = " + jsonData.error_code);
                    Helper.Log("error_msg = " + jsonData.error_msg);
                    GTScene scene = FTCharacterManager.GetManager().GetScene();
                    // Codes 12 and 13 share one login message; every other code falls back to the
                    // "account create error 11" text.
                    if (errorCode == "12" || errorCode == "13")
                    {
                        ZalveFen.GTWindowManager.DialogBox(scene, Localization.Localize("account login error 1"),
                          GTDialog.DialogStyle.OK, null);
                    }
                    else
                    {
                        ZalveFen.GTWindowManager.DialogBox(scene, Localization.Localize("account create error 11"),
                             GTDialog.DialogStyle.OK, null);
                    }
                }
                else
                {
                    Helper.LogError("DuokuLoginRequest jsonData == null");
                    // Ends the coroutine early, skipping the uid check and the final log.
                    yield break;
                }
            }
            if (www.text.Contains("\"uid\":"))
            {
                DuokuSuccess jsonData = JsonReader.Deserialize<DuokuSuccess>(www.text);
                if (jsonData != null)
                {
                    Helper.Log("uid = " + jsonData.uid);
                    // The uid field is what the callback receives as its token.
                    string token = jsonData.uid;
                    action(token);
                }
                else
                {
                    Helper.LogError("DuokuLoginRequest jsonData == null");
                    yield break;
                }

            }

        }
        Helper.Log("postrequest 4");
    }

    public static IEnumerator DuokuRegisterRequest(string username, string passwd, Action<string> action)
    {
        Helper.Log("GetRequest 1");
        
        // Unlike login, the password goes into both the URL and the signature unchanged, without
        // AuthorCode.Encode.
        string url = "https://sdk.m.duoku.com/openapi/client/register?";
        string client_id = "YOUR_DUOKU_CLIENT_ID";
        string game_id = "YOUR_DUOKU_GAME_ID";
        string Aid = "0";
        string user_name = username;
        string user_pwd = passwd;
        string session_secret = "YOUR_DUOKU_SESSION_SECRET";

        string duokuUrl = url +
        "client_id=" + client_id +
         "&game_id=" + game_id +
        "&Aid=" + Aid +
         "&user_name=" + user_name +
         "&user_pwd=" + user_pwd +
         "&client_secret=" + AuthorCode.MD5(client_id + game_id + Aid + user_name + user_pwd + session_secret);


        WWW www = new WWW(duokuUrl);
        yield return www;
        Helper.Log("postrequest 3");
        // Clears the wait indicator under the key "RegistUser"; login clears "duokuLogin" instead.
        Wait.stopWait("RegistUser");
        if (www.error != null)
        {
            Helper.Log("error code = " + www.error);
        }
        else
        {
            if (www.text.Contains("\"error_code\":"))
            {
                Helper.Log("Login error!");
                DuokuFailed jsonData = JsonReader.Deserialize<DuokuFailed>(www.text);
                if (jsonData != null)
                {
                    string errorCode = jsonData.error_code;
                    Helper.Log("error_code = " + jsonData.error_code);
                    Helper.Log("error_msg = " + jsonData.error_msg);
                    GTScene scene = FTCharacterManager.GetManager().GetScene();
                    // Codes 106, 107 and 108 each get their own localized message; any other code
                    // uses "account create error 11", the same fallback as login.
                    if (errorCode == "106")
                    {
                        ZalveFen.GTWindowManager.DialogBox(scene, Localization.Localize("account create error 1"),
                          GTDialog.DialogStyle.OK, null);
                    }
                    else if (errorCode == "107")
                    {
                        ZalveFen.GTWindowManager.DialogBox(scene, Localization.Localize("account create error 9"),
                          GTDialog.DialogStyle.OK, null);
                    }
                    else if (errorCode == "108")
                    {
                        ZalveFen.GTWindowManager.DialogBox(scene, Localization.Localize("account create error 10"),
                          GTDialog.DialogStyle.OK, null);
                    }
                    else
                    {
                        ZalveFen.GTWindowManager.DialogBox(scene, Localization.Localize("account create error 11"),
                             GTDialog.DialogStyle.OK, null);
                    }
                }
                else
                {
                    Helper.LogError("DuokuLoginRequest jsonData == null");
                    yield break;
                }
            }
            if (www.text.Contains("\"uid\":"))
            {
                DuokuSuccess jsonData = JsonReader.Deserialize<DuokuSuccess>(www.text);
                if (jsonData != null)
                {
                    Helper.Log("uid = " + jsonData.uid);
                    string token = jsonData.uid;
                    // action runs synchronously inside the coroutine, so a null action throws
                    // here.
                    action(token);
                }
                else
                {
                    Helper.LogError("DuokuLoginRequest jsonData == null");
                    yield break;
                }

            }

        }
        // Reached after success, transport errors and error replies that parsed; the yield break
        // paths skip it.
        Helper.Log("postrequest 4");
    }
}
